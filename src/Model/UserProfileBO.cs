using System.Collections.Generic;
using Analytics_Excel_Add_In.ExcelAddInWS;

namespace Analytics_Excel_Add_In.Model
{
    /// <summary>
    /// This stores the data we need about the schools
    /// This is loaded from a file stored in the users profile
    /// This is used to determine what inital UI the user sees and what files they can download
    /// </summary>
    public class UserProfileBO
    {
        private bool _isDefaultProfile { get; set; }

        public string Sch_Name { get; set; }
        public string SchAddIn_Code { get; set; }



        public bool IsDefaultProfile
        {
            get { return _isDefaultProfile;}
            set
            {
                // Setting true outside loading first clears the flag on every profile in the list,
                // this one included, so at most one stays default. During loading, values read
                // from the file are kept as they are.
                if (value && !Globals.ThisAddIn.IsLoading)
                {
                    foreach (UserProfileBO user in Globals.ThisAddIn.Settings.UserProfileList)
                    {
                        // Setting false never re-enters the clearing loop.
                        user.IsDefaultProfile = false;
                    }
                }
                _isDefaultProfile = value;
            }

        }
        public string ProfileDisplayName
        {
            get 
            { 
                // For example, a default profile for Example School shows as "(Default Profile)
                // Example School".
                string Prefix = IsDefaultProfile ? "(Default Profile) " : "" ;
                return Prefix + Sch_Name; }
        }


        public bool OnlineProfile { get; set; }
        
        public string[] StudentDataAutoMatch { get; set; }

        public string[] BroadsheetAutoMatch { get; set; }

        public string[] GradesListAutoMatch { get; set; }

        public List<StudentDataFilterRowBO> CustomFilters { get; set; }

        public UserProfileBO()
        {
            CustomFilters = new List<StudentDataFilterRowBO>();
        }

    }
}
