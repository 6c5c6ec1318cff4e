/*
 * Seeds a Windows Mobile device with sample data when the user chooses Start from the menu. Twelve
 * contacts go into the Pocket Outlook contact store, then twelve picture files are copied from the
 * program's folder into \Images. Both steps run in turn on the UI thread inside one click handler,
 * and the status label is rewritten before each step. Exit closes the form, which ends the message
 * loop started in Main.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using System.IO;

namespace InitializeLab
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
	    // Declare controls
		private System.Windows.Forms.MainMenu mainMenu1;
		/// <summary>
		/// The only progress feedback the user gets; menuStart_Click overwrites the text set in
		/// InitializeComponent at each stage.
		/// </summary>
		private System.Windows.Forms.Label lblStatus;
		private System.Windows.Forms.MenuItem menuStart;
		private System.Windows.Forms.MenuItem menuExit;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent creates the controls and attaches the Click handlers, so the menu
		/// does nothing until it has run.
		/// </summary>
		public Form1()
		{
		    // Required for Windows Form Designer support
		    InitializeComponent();
        }

        static void Main()
        {
            // Runs the message loop until the form closes; closing it from the Exit menu item
            // returns from here and ends the program.
            Application.Run(new Form1());
        }

        // menu click event handler to exit the program
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            //Exit the application.
            Close();
        }

        // Menu click event handler to perform the initialization
        private void menuStart_Click(object sender, System.EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            lblStatus.Text = "Adding Contacts...";
            // The work below blocks the UI thread, so pending paint messages are pumped first;
            // otherwise the new label text would not appear until the work had finished.
            Application.DoEvents(); // flush the screen
            Application.DoEvents(); // flush the screen
            // Contacts are added before pictures, and the label is only changed once this call
            // returns.
            AddContacts();

            lblStatus.Text = "Adding Pictures...";
            Application.DoEvents(); // flush the screen
            Application.DoEvents(); // flush the screen
            AddPictures();

            lblStatus.Text = "Initialization Complete";
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Each run adds all twelve contacts again. Nothing looks for existing entries, so choosing
        /// Start twice leaves duplicates in the store.
        /// </summary>
        private void AddContacts()
        {
            //create some contact rows
            ContactData[] contactRows =
                //FirstName, LastName, BusinessPhone, MobilePhone, Email, Notes
                {

				new ContactData("Alex", "Sample", "425.555.1212","425.555.1234","asample@mail.example","Is new to buying and is looking for suggestions on where to begin"),
				new ContactData("Bea", "Tester" , "212.555.9876","212.555.2589","btester@mail.example","Prefers landscapes"),
				new ContactData("Cole", "Demo", "310.555.1598","310.555.7523","cdemo@mail.example","Is looking for pictures of old architecture"),
				new ContactData("Dana", "Example", "603.555.7619","603.555.2864","dexample@mail.example", "Loves animal photos, especially cats"),
                new ContactData("Eli", "Placeholder", "425.555.8875", "425.555.1234", "eplaceholder@mail.example", "Is new to buying and is looking for suggestions on where to begin"),
                new ContactData("Fay", "Mockley", "212.555.1159", "212.555.8895", "fmockley@mail.example", "The more expensive the better"),
                new ContactData("Gus", "Dummond", "310.555.8354", "310.555.3662", "gdummond@mail.example", "Limited funds but will pay for value"),
                new ContactData("Hal", "Fakeman", "603.555.7955", "603.555.4435", "hfakeman@mail.example", "Loves New England"), 
                new ContactData("Ivy", "Testwood", "425.555.1212","425.555.1234","itestwood@mail.example","Animal activist - very sentimental"),
                new ContactData("Jon", "Sampleton" , "212.555.9876","212.555.2589","jsampleton@mail.example","Is looking for lakes, ponds and rivers"),
                new ContactData("Kim", "Demoford", "310.555.1598","310.555.7523","kdemoford@mail.example","Needs a lot of time to make up his mind"),
                new ContactData("Lou", "Mockridge", "603.555.7619","603.555.2864","lmockridge@mail.example", "Likes natural settings") 
                };

            // One session is opened for all the adds and is disposed when the loop ends.
            using (OutlookSession outlookSession = new OutlookSession())
            {
                Contact newContact;
                foreach (ContactData contactRow in contactRows)
                {
                    // A fresh Contact is made for each row, and the six fields are copied across
                    // one by one before it is stored.
                    newContact = new Contact();
                    newContact.FirstName = contactRow.FirstName;
                    newContact.LastName = contactRow.LastName;
                    newContact.BusinessTelephoneNumber = contactRow.BusinessTelephoneNumber;
                    newContact.MobileTelephoneNumber = contactRow.MobileTelephoneNumber;
                    newContact.Email1Address = contactRow.Email1Address;
                    newContact.Body = contactRow.Body;
                    outlookSession.Contacts.Items.Add(newContact);
                    // Disposing each Contact right after Add means only one Contact object is held
                    // at a time.
                    newContact.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies only the files that are missing from \Images, so a rerun leaves existing copies
        /// untouched. If a source file is absent, File.Copy throws.
        /// </summary>
        private void AddPictures()
        {
            // CodeBase is a URI string. LocalPath turns it into a file path, and GetDirectoryName
            // then removes the executable's name, leaving the folder the pictures are read from.
            string sourcePath;
            string destinationPath;

            // Pictures to be installed
            string[] pictureFiles = { "beautiful.jpg", "chimney.jpg", "cutie.jpg", "eek.jpg", "falls.jpg", "mill.jpg", "oldnew.jpg", "portrait.jpg", "river.jpg", "town.jpg", "tree.jpg", "weathervane.jpg" };

            // Find out where we are
            string curDir = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath);

            // Make sure the appropriate place on the device exists
            if (!Directory.Exists("\\Images"))
                Directory.CreateDirectory("\\Images");

            // Copy the pictures
            foreach (string file in pictureFiles)
            {

                // Construct the filespecs for source and destination
                sourcePath = Path.Combine(curDir, file);
                // A rooted device path, so "tree.jpg" becomes \Images\tree.jpg whatever the
                // current folder is.
                destinationPath = Path.Combine("\\Images", file);

                // If destination file does not exist
                if (!File.Exists(destinationPath))
                    // Copy the file
                    File.Copy(sourcePath, destinationPath);

            }
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The managed components are released only when disposing is true, which is the case
			// when Dispose is called directly rather than during finalization.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases, so the form's own resources are always released.
			base.Dispose( disposing );
		}

        #region Form Control & Code Generated by Smart Device Designer

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuStart = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.lblStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuStart);
            this.mainMenu1.MenuItems.Add(this.menuExit);
            // 
            // menuStart
            // 
            this.menuStart.Text = "Start";
            this.menuStart.Click += new System.EventHandler(this.menuStart_Click);
            // 
            // menuExit
            // 
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(4, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(152, 22);
            this.lblStatus.Text = "Select Start to Begin";
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(176, 180);
            this.Controls.Add(this.lblStatus);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Initialize Lab";
            this.ResumeLayout(false);

		}
		

		#endregion

	}
 }     
