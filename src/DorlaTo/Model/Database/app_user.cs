using System;
using System.Drawing;
using System.IO;

namespace DorlaTo.Model.Database
{
    /// <summary>
    /// A user account as the server returns it and as the local user store keeps it.
    /// Flags (auto_login, remember_password, ...) are stored as numbers, 1 meaning yes.
    /// </summary>
    [Serializable]
    public class app_user : IEntity
    {
        public string id { get; set; }
        public string account { get; set; }
        public string password { get; set; }
        public string name { get; set; }
        public long sex { get; set; }//0 男, else 女
        public string loginname { get; set; }
        public string mail { get; set; }
        public long mail_valid { get; set; }
        public string cellphone { get; set; }
        public long cellphone_valid { get; set; }
        public long user_type { get; set; }
        public long account_type { get; set; }
        public long account_status { get; set; }
        public string org_id { get; set; }
        public string org_name { get; set; }
        public string org_account { get; set; }
        public string area_ids { get; set; }
        public string area_names { get; set; }
        public long common_res_permit { get; set; }
        public string svraccount { get; set; }
        public string remoteToken { get; set; }
        public byte[] logo { get; set; }
        public long auto_login { get; set; }
        public long remember_password { get; set; }
        public long login_times { get; set; }
        public string last_login_date { get; set; }
        public DateTime deadline_end_date { get; set; }
        public DateTime currentdate { get; set; }

        /// <summary>
        /// Set once the user has signed in during this run.
        /// </summary>
        [NotMapped]
        public bool IsLogined { get; set; }

        /// <summary>
        /// Account term state: 0 not due, 1 due soon, 2 expired.
        /// </summary>
        [NotMapped]
        public int DeadStatus { get; set; }

        [NotMapped]
        public string ErrorInfo { get; set; }

        /// <summary>
        /// The head picture made from logo; null when there is no logo or it is no image.
        /// </summary>
        [NotMapped]
        public Image Image
        {
            get
            {
                if (logo == null || logo.Length == 0)
                    return null;
                try
                {
                    using (MemoryStream ms = new MemoryStream(logo))
                        return new Bitmap(Image.FromStream(ms));
                }
                catch (ArgumentException)
                {
                    return null;
                }
            }
        }
    }
}
