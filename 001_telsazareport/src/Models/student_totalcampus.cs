/*
 * A three-level report model in which a student_totalcampus header holds year and semester labels
 * plus a list of student_total_campus_data groups, and each group holds a list of detail rows.
 * Groups and rows share the same seven numbered sets of male, female, total and room columns, so a
 * group can carry figures in the same layout as its rows. All values are stored as given, and
 * nothing here adds them up.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class student_totalcampus
    {
        public string academic_year_name_th { get; set; }
        public string academic_semester_name_th { get; set; }
        public List<student_total_campus_data> header_data { get; set; }
        /// <summary>
        /// There are five admit year labels but seven numbered column sets below, so these types do
        /// not pair one label with each set by position.
        /// </summary>
        public string admit_year1 { get; set; }
        public string admit_year2 { get; set; }
        public string admit_year3 { get; set; }
        public string admit_year4 { get; set; }

        public string admit_year5 { get; set; }
    }
    /// <summary>
    /// The grouping level adds filter and header_name to the column sets and owns the list of
    /// detail rows.
    /// </summary>
    public class student_total_campus_data
    {
        public string filter { get; set; }
        public string header_name { get; set; }

        /// <summary>
        /// totalN is stored apart from maleN and femaleN, nothing keeps it equal to their sum, and
        /// each may be null.
        /// </summary>
        public decimal? male1 { get; set; }
        public decimal? female1 { get; set; }
        public decimal? total1 { get; set; }
        public decimal? room1 { get; set; }

        public decimal? male2 { get; set; }
        public decimal? female2 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? room2 { get; set; }

        public decimal? male3 { get; set; }
        public decimal? female3 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? room3 { get; set; }

        public decimal? male4 { get; set; }
        public decimal? female4 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? room4 { get; set; }

        public decimal? male5 { get; set; }
        public decimal? female5 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? room5 { get; set; }

        public decimal? male6 { get; set; }
        public decimal? female6 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? room6 { get; set; }

        public decimal? male7 { get; set; }
        public decimal? female7 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? room7 { get; set; }

        /// <summary>
        /// Null until assigned, so check it before iterating.
        /// </summary>
        public List<detail> data { get; set; }
    }
    /// <summary>
    /// A leaf row with a name and the same seven column sets as its group, but no further list.
    /// </summary>
    public class detail
    {
        public string name { get; set; }

        public decimal? male1 { get; set; }
        public decimal? female1 { get; set; }
        public decimal? total1 { get; set; }
        public decimal? room1 { get; set; }

        public decimal? male2 { get; set; }
        public decimal? female2 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? room2 { get; set; }

        public decimal? male3 { get; set; }
        public decimal? female3 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? room3 { get; set; }

        public decimal? male4 { get; set; }
        public decimal? female4 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? room4 { get; set; }

        public decimal? male5 { get; set; }
        public decimal? female5 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? room5 { get; set; }

        public decimal? male6 { get; set; }
        public decimal? female6 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? room6 { get; set; }

        public decimal? male7 { get; set; }
        public decimal? female7 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? room7 { get; set; }


    }
}
