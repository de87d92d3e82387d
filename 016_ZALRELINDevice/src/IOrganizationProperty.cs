/*
 * A named contact property carrying editable organisation text fields, from company and department
 * down to job details and office location.
 */
using System;

namespace ZALRELIN.Device
{
    public interface IOrganizationProperty : INamedProperty
    {
        String Company { get; set; }
        String Department { get; set; }
        String Job { get; set; }
        String Title { get; set; }
        String Symbol { get; set; }
        String CompanyPronunciation { get; set; }
        String OfficeLocation { get; set; }
    }
}
