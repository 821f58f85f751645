/*
 * Holds a postal address as plain settable strings; the order model test reads its LastName,
 * PostCode and City back as LastName, Code and City.
 */
namespace Basket.Types
{
    public class AddressDto
    {
        public string Title { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string CompanyName { get; set; }
        public string Street { get; set; }
        public string HouseNumber { get; set; }
        public string PostCode { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string Phone { get; set; }
    }
}
