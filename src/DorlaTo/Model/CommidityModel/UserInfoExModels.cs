namespace DorlaTo.Model.CommidityModel
{
    /// <summary>
    /// Extra profile of an administrator account from the OAuth user-info call.
    /// </summary>
    public class UserInfoExAdmin
    {
        public string School { set; get; }

        public string City { set; get; }

        public string County { set; get; }
    }

    /// <summary>
    /// Extra profile of a student account from the OAuth user-info call.
    /// </summary>
    public class UserInfoExStudent
    {
        public string School { set; get; }

        public string City { set; get; }

        public string County { set; get; }
    }

    /// <summary>
    /// Error answer of an OAuth call; a non-null instance means the call failed.
    /// </summary>
    public class ErrorCodes
    {
    }
}
