using BrabeLia;
using Xunit;

namespace Miberex.Tests
{
    // 005 BrabeLia: the check-digit rules that the purchase fields and the authorization number rest on.
    public class ValidationTests
    {
        private readonly Customers _customers = new Validation().Customers;

        [Theory]
        [InlineData("123456", true)]
        [InlineData("12345a", false)]
        public void RetailerId(string id, bool valid)
        {
            Assert.Equal(valid, new Validation().Retailers.ValidRetailerID(id));
        }

        [Theory]
        [InlineData("123456782", true)]
        [InlineData("123456789", false)]   // wrong check digit
        [InlineData("18", true)]           // the one short id that is let through
        [InlineData("17", false)]
        [InlineData("000000000", false)]
        [InlineData("12a456782", false)]
        public void IdCheckDigit(string id, bool valid)
        {
            Assert.Equal(valid, _customers.ValidateID(id));
        }

        [Theory]
        [InlineData(510000003, true, true)]   // company range, good check digit
        [InlineData(510000004, false, false)] // company range, bad check digit
        [InlineData(600000004, false, true)]  // a person's id: valid, but no company
        public void CompanyNumber(int id, bool company, bool idOrCompany)
        {
            Assert.Equal(company, _customers.isBusinessRegisterd(id));
            Assert.Equal(idOrCompany, _customers.isValidIDOrBusinessRegitered(id));
            Assert.Equal(idOrCompany && !company, _customers.isValidIDButNotBusinessRegitered(id));
        }

        [Theory]
        [InlineData("12345678905", true)]   // 1+..+9+0 = 45 -> check digit 5
        [InlineData("12345678904", false)]
        [InlineData("1234567890", false)]   // ten digits
        [InlineData("00000000000", false)]  // all zero
        [InlineData("1234567890x", false)]
        public void ConfirmationNumber(string number, bool valid)
        {
            Assert.Equal(valid, _customers.isValidConfirmationNumber(number));
        }
    }
}
