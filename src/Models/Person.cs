/*
 * Generates a random person for a repository's language, combining names, titles, contact details,
 * a bank account and login data. First and last names come from records, so gender and infix match
 * the chosen names. The list overload numbers each person through Row.
 */
using System;
using System.Collections.Generic;
using ValraLin.NetCore.Internal;

namespace ValraLin.NetCore.Models
{
    public class Person : BaseModel
    {

        public string Prefix { get; set; } = string.Empty;
        public string Infix { get; set; } = string.Empty;
        public string LastName { get; set; } = string.Empty;
        public string Suffix { get; set; } = string.Empty;
        public string Initials { get; private set; } = string.Empty;

        private string _firstName = string.Empty;
        public string FirstName
        {
            get => _firstName;
            // Setting the first name also refreshes Initials from its first letter, or a random
            // capital when the name is empty, so Initials cannot be set on its own.
            set
            {
                _firstName = value;
                Initials = Generator.Initials(value);
            }
        }

        public string Gender { get; set; } = string.Empty;
        public DateTime BirthDay { get; set; }
        public string PhoneNumber { get; set; } = string.Empty;
        public string MobileNumber { get; set; } = string.Empty;
        public string Email { get; set; } = string.Empty;
        public BankAccount BankAccount { get; set; } = new BankAccount();
        public string Password { get; set; } = string.Empty;
        public string Username { get; set; } = string.Empty;
        public string PinCode { get; set; } = string.Empty;

        #region Object methods

        /// <summary>
        /// Layout example: Prefix dr., Initials J, Infix van, LastName Dijk and Suffix MSc give
        /// "dr. J van Dijk MSc"; empty infix, suffix or prefix add no extra space.
        /// </summary>
        public override string ToString()
        {
            var rslt = Initials;
            if (Infix.Length > 0) { rslt += " " + Infix; }
            rslt += " " + LastName;
            if (Suffix.Length > 0) { rslt += " " + Suffix; }
            if (Prefix.Length > 0) { rslt = Prefix + " " + rslt; }
            return rslt;
        }

        #endregion

        #region Internal methods

        internal static Person Generate(Repository repo)
        {
            var firstname = repo.GetFirstName();
            var lastname = repo.GetLastName();

            // Birthdays fall 18 to 80 years before today, so every generated person is an adult;
            // the username starts with the last name, and the password has 12 characters, 4 of
            // them non-alphanumeric.
            return new Person
            {
                Prefix = repo.GetPrefix(),
                FirstName = firstname.Name,
                Infix = lastname.Infix,
                LastName = lastname.Name,
                Suffix = repo.GetSuffix(),
                Gender = firstname.Gender,
                BirthDay = Generator.Date(DateTime.Today.AddYears(-80), DateTime.Today.AddYears(-18)),
                PhoneNumber = repo.GetPhoneNumber(),
                MobileNumber = repo.GetMobileNumber(),
                Email = repo.GetEmailAdres(firstname.Name, lastname.Name),
                BankAccount = BankAccount.Generate(repo),
                Password = Generator.Password(12, 4),
                Username = Generator.Username(firstname.Name, lastname.Name),
                PinCode = Generator.PinCode()
            };
        }

        internal static List<Person> Generate(Repository repo, int count)
        {
            var rslt = new List<Person>();
            // Row runs from 1 to count.
            for (var i = 1; i <= count; i++)
            {
                var person = Generate(repo);
                person.Row = i;
                rslt.Add(person);
            }
            return rslt;
        }

        #endregion
    }
}
