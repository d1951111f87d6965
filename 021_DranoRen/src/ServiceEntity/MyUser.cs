/*
 * Plain mutable record of a user's account, company, contact and dealer details, plus a
 * UserPotency permission set; UserBase keeps one shared instance of it.
 */
using System;
using System.ServiceModel;

namespace DranoRen.ServiceEntity
{
    public class MyUser
    {
        private string userID;
        private string userName;
        private string password;
        private string companyName;
        private string companyAddress;
        private DateTime logTime;
        private int states;
        private UserPotency potency;
        private DateTime updatePriceTime;
        private string peopleName;
        private string telephoneNum;
        private string email;
        private string dealer;
        private string dealerAddress;
        private string job;

        public string UserID { get { return userID; } set { userID = value; } }

        public string UserName { get { return userName; } set { userName = value; } }

        public string Password { get { return password; } set { password = value; } }

        public string CompanyName { get { return companyName; } set { companyName = value; } }

        public string CompanyAddress { get { return companyAddress; } set { companyAddress = value; } }

        /// <summary>
        /// LogTime and UpdateTime are DateTime.MinValue until assigned.
        /// </summary>
        public DateTime LogTime { get { return logTime; } set { logTime = value; } }

        /// <summary>
        /// States is a bare int that starts at 0; no values for it are defined here.
        /// </summary>
        public int States { get { return states; } set { states = value; } }

        /// <summary>
        /// Potency is null until assigned, so reading a flag through it before then throws
        /// NullReferenceException.
        /// </summary>
        public UserPotency Potency { get { return potency; } set { potency = value; } }

        /// <summary>
        /// UpdateTime reads and writes the updatePriceTime field, so the property name and the
        /// field name differ.
        /// </summary>
        public DateTime UpdateTime { get { return updatePriceTime; } set { updatePriceTime = value; } }

        public string PeopleName { get { return peopleName; } set { peopleName = value; } }
        public string TelephoneNum { get { return telephoneNum; } set { telephoneNum = value; } }
        public string Email { get { return email; } set { email = value; } }
        public string Dealer { get { return dealer; } set { dealer = value; } }
        public string DealerAddress { get { return dealerAddress; } set { dealerAddress = value; } }
        public string Job { get { return job; } set { job = value; } }
    }
}
