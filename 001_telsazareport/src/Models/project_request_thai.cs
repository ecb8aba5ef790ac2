/*
 * Models a project request form as one root object holding free-text sections, nullable money
 * amounts, file link strings and lists of ordinal sections. The classes declared beside it cover a
 * monthly action plan, a flat indicator and result row per activity, project types, target rows
 * with positive and negative text, and an activity schedule with dated sessions. None of them has
 * logic, so any totals or checks live outside these types.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class project_request_thai
    {
        public string project_name { get; set; }
        public string faculty { get; set; }
        public List<activity_data> activity { get; set; }
        public string project_activitie { get; set; }
        public string principles_reasons { get; set; }
        public string objective { get; set; }
        /// <summary>
        /// Section five reuses eighth_data rows, so its items are strategic_issues and measure
        /// pairs.
        /// </summary>
        public List<eighth_data> five { get; set; }
        public string strategic_issues { get; set; }
        public string subject { get; set; }
        public string strategy { get; set; }
        public string consistency_ministry { get; set; }
        public string consistency_agency { get; set; }
        public List<ninths_data> ninth { get; set; }
        public List<tenths_data> tenth { get; set; }
        public List<eleventh_data> eleventh { get; set; }
        /// <summary>
        /// Kept as a string here, unlike the int? count_activity in the other two project models.
        /// </summary>
        public string count_activity { get; set; }
        public List<twelfth_data_detail> twelfths { get; set; }
        public List<thirteenth_data> thirteenth { get; set; }
        /// <summary>
        /// Nullable amounts: null means not given, which is distinct from zero.
        /// </summary>
        public decimal? durable_articles { get; set; }
        public decimal? land_building { get; set; }
        /// <summary>
        /// url_file1, url_file2 and url_file3 are plain strings with no format checks in this
        /// class.
        /// </summary>
        public string url_file1 { get; set; }
        public string url_file2 { get; set; }
        public List<fourteenths_data_thai> fourteenth { get; set; }
        public decimal? budget_amount { get; set; }
        public List<fifteen_data> fifteen { get; set; }
        public List<sixteen_data> sixteen { get; set; }
        public List<seventeenth_datas> seventeenth { get; set; }
        public List<eighteenths_datas> eighteenth { get; set; }
        /// <summary>
        /// nineteenth shares the eighteenths_datas row type with eighteenth, so both sections carry
        /// target, positive and negative text.
        /// </summary>
        public List<eighteenths_datas> nineteenth { get; set; }
        public List<twentieths_datas> twentieth { get; set; }
        public string url_file3 { get; set; }
    }
    public class fourteenths_data_thai
    {
        public string list { get; set; }
    }
    /// <summary>
    /// One action-plan row with twelve month columns, each a string; twentieth_data has the same
    /// shape but is a separate type.
    /// </summary>
    public class fifteen_data
    {
        public string action_plan { get; set; }
        public string month_1 { get; set; }
        public string month_2 { get; set; }
        public string month_3 { get; set; }
        public string month_4 { get; set; }
        public string month_5 { get; set; }
        public string month_6 { get; set; }
        public string month_7 { get; set; }
        public string month_8 { get; set; }
        public string month_9 { get; set; }
        public string month_10 { get; set; }
        public string month_11 { get; set; }
        public string month_12 { get; set; }
    }
    /// <summary>
    /// Flat indicator row for one activity that mixes text1 to text8 and labels with quantity
    /// counts, project dates, completion and target percentages, results and expenses. Counts and
    /// percentages are strings, so arithmetic needs parsing, e.g. count_training "4" must become 4
    /// first; only expenses is a decimal.
    /// </summary>
    public class sixteen_data
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string bath { get; set; }
        public string nuai_nap { get; set; }
        public string khrang1 { get; set; }
        public string khrang2 { get; set; }
        public string khrang3 { get; set; }
        public string rueang { get; set; }
        public string activity { get; set; }
        public string clause1 { get; set; }
        public string count_quantitative { get; set; }
        public string count_unit { get; set; }
        public string count_project { get; set; }
        public string count_training { get; set; }
        public string count_knowledge { get; set; }
        public string clause2 { get; set; }
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        public string percentage_finish { get; set; }
        public string clause3 { get; set; }
        public string percentage1 { get; set; }
        public string percentage2 { get; set; }
        public string target1 { get; set; }
        public string target2 { get; set; }
        public string target3 { get; set; }
        public string results1 { get; set; }
        public string results2 { get; set; }
        public string results3 { get; set; }
        public string clause4 { get; set; }
        public decimal? expenses { get; set; }
    }
    public class seventeenth_datas
    {
        public string type_project { get; set; }
    }

    public class eighteenths_datas
    {
        public string target { get; set; }
        public string positive { get; set; }
        public string negative { get; set; }
    }
    /// <summary>
    /// Schedule header for an activity with display name, date text and location, owning its
    /// session rows; twenty_fifth_data has the identical shape.
    /// </summary>
    public class twentieths_datas
    {
        public string activity { get; set; }
        public string activity_display_name { get; set; }
        public string dates { get; set; }
        public string location { get; set; }
        public List<twentieths_datas_details> twentieths_data_detail { get; set; }
    }
    /// <summary>
    /// One session row with date, time, detail and lecturer, all strings.
    /// </summary>
    public class twentieths_datas_details
    {
        public string dates { get; set; }
        public string times { get; set; }
        public string detail { get; set; }
        public string lecturer { get; set; }
    }
}
