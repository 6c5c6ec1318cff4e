// Stands in for the device's Pocket Outlook: only what AddContacts calls. The address book is
// the text file Contacts.txt in the current folder, one contact a line, its fields tab-separated.
using System;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession : IDisposable
    {
        public ContactFolder Contacts { get; } = new ContactFolder();

        public void Dispose()
        {
        }
    }

    public class ContactFolder
    {
        public ContactCollection Items { get; } = new ContactCollection();
    }

    public class ContactCollection
    {
        public void Add(Contact contact)
        {
            File.AppendAllText("Contacts.txt", string.Join("\t", contact.FirstName, contact.LastName,
                contact.BusinessTelephoneNumber, contact.MobileTelephoneNumber, contact.Email1Address, contact.Body) + Environment.NewLine);
        }
    }

    public class Contact : IDisposable
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string BusinessTelephoneNumber { get; set; }
        public string MobileTelephoneNumber { get; set; }
        public string Email1Address { get; set; }
        public string Body { get; set; }

        public void Dispose()
        {
        }
    }
}
