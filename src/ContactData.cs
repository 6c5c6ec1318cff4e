/*
 * Holds one contact's six text fields, set once by the constructor and read-only afterwards.
 */
namespace InitializeLab
{
    /// <summary>
    /// One row of lab data for AddContacts.
    /// </summary>
    public class ContactData
    {
        public string FirstName { get; }
        public string LastName { get; }
        public string BusinessTelephoneNumber { get; }
        public string MobileTelephoneNumber { get; }
        public string Email1Address { get; }
        public string Body { get; }

        /// <summary>
        /// Arguments are positional, so swapping the business and mobile numbers in a call would
        /// silently store them in each other's field.
        /// </summary>
        public ContactData(string firstName, string lastName, string businessPhone, string mobilePhone, string email, string notes)
        {
            FirstName = firstName;
            LastName = lastName;
            BusinessTelephoneNumber = businessPhone;
            MobileTelephoneNumber = mobilePhone;
            Email1Address = email;
            // The notes argument is stored as Body.
            Body = notes;
        }
    }
}
