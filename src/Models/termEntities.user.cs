/*
 * Account record made of six string properties: login name, password, type, full name, mobile
 * number and email.
 */
namespace Term_Project.Models
{
    public class user
    {
        public string userName { get; set; }
        public string password { get; set; }
        public string type { get; set; }
        public string fullName { get; set; }
        public string mobileNo { get; set; }
        public string email { get; set; }
    }
}
