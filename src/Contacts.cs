/*
 * Defines two plain data holders: ContactsClass carries twelve string values for one contact
 * record, and FolderInfoClass carries a folder name paired with a parent string. Neither runs any
 * logic. Each property reads and writes its backing field directly, with no validation, trimming
 * or change tracking, so callers fill and read the objects one value at a time.
 */
using System; using System.Collections.Generic; using System.Data; using System.Windows.Forms;
using System.IO; using System.Text;
namespace MBOXConverterWizard {
    public  class ContactsClass {
		private string businessAddress ;
		private string businessFaxNo ;
		private string businessPhoneNo ;
		private string company ;
		private string email ;
		private string fullName ;
		private string homeAddress ;
		private string homePhoneNo;        
        private string jobTitle ;
		private string mobilePhoneNo;
		private string sNo ;
		private string webPageAddress ;
        
        /// <summary>
        /// The empty constructor assigns nothing, so every field starts as null, and a reader must
        /// expect null for any value never set.
        /// </summary>
        public ContactsClass() {}
        public string BusinessAddress
        {
        	get { return this.businessAddress; }
        	set { this.businessAddress = value; } 
        }
        public string BusinessFaxNo
        {
        	get { return this.businessFaxNo; }
        	set { this.businessFaxNo = value; } 
        }
        public string BusinessPhoneNo
        {
        	get { return this.businessPhoneNo; }
        	set { this.businessPhoneNo = value; } 
        }
        public string Company
        {
        	get { return this.company; }
        	set { this.company = value; } 
        }
        public string Email
        {
        	get { return this.email; }
        	set { this.email = value; } 
        }
        public string FullName
        {
        	get { return this.fullName; }
        	set { this.fullName = value; } 
        }
        public string HomeAddress
        {
        	get { return this.homeAddress; }
        	set { this.homeAddress = value; } 
        }
        public string HomePhoneNo
        {
        	get { return this.homePhoneNo; }
        	set { this.homePhoneNo = value; } 
        }
        public string JobTitle
        {
        	get { return this.jobTitle; }
        	set { this.jobTitle = value; } 
        }
        public string MobilePhoneNo
        {
        	get { return this.mobilePhoneNo; }
        	set { this.mobilePhoneNo = value; } 
        }
        /// <summary>
        /// Kept as a string like the other values, so no numbering or format is checked or parsed
        /// here.
        /// </summary>
        public string SNo
        {
        	get { return this.sNo; }
        	set { this.sNo = value; } 
        }
        public string WebPageAddress
        {
        	get { return this.webPageAddress; }
        	set { this.webPageAddress = value; } 
        }
    }
    //FolderInfoClass
    public  class FolderInfoClass  {
		private string folderName ;
		private string parent ;
		
        /// <summary>
        /// Both values stay null until assigned.
        /// </summary>
        public FolderInfoClass() {}
        public string FolderName
        {
        	get { return this.folderName; }
        	set { this.folderName = value; } 
        }
        public string Parent
        {
        	get { return this.parent; }
        	set { this.parent = value; } 
        }
    }
}
