/*
 * Supplies three fixed Russian section titles through getter methods; the backing fields are
 * private and are never reassigned within this class.
 */
namespace GARDETOR.Diseases.Models
{
    public class SectionName
    {
        private string _sectionName1 = "Риски по нозологиям предварительного диагноза";
        private string _sectionName2 = "Необходимы генетические исследования";
        private string _sectionName3 = "Риски по остальным нозологиям";

        public string SectionName1() => _sectionName1;
        public string SectionName2() => _sectionName2;
        public string SectionName3() => _sectionName3;
    }
}
