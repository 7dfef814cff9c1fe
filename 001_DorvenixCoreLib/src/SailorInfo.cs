/*
 * Holds a sailor's first name, last name and yacht club, mapped to XML attributes for
 * XmlSerializer. XmlSerializer needs the parameterless constructor to create instances.
 */
using System.Xml.Serialization;

namespace Dorvenix.CoreLib
{
    public class SailorInfo
    {
        public SailorInfo()
        {
        }

        public SailorInfo(string firstName, string lastName, string yachtClub)
        {
            FirstName = firstName;
            LastName = lastName;
            YachtClub = yachtClub;
        }

        [XmlAttribute("firstName")]
        public string FirstName { get; set; }

        [XmlAttribute("lastName")]
        public string LastName { get; set; }

        [XmlAttribute("yachtClub")]
        public string YachtClub { get; set; }
    }
}
