/*
 * Plain data classes describe the record shapes for a set of reports and forms, each built only
 * from public get/set properties with no methods, validation or constructors. Parent classes hold
 * header values plus a List of a row class, such as repair_cost with repair_cost_detail or
 * thirteen_data with thirteen_data_detail. This gives two-level trees that callers fill and walk.
 * Counts and money use decimal? so a missing value (null) stays distinct from zero. List
 * properties have no initializer, so every new parent instance holds null rather than an empty
 * list until a caller assigns one.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;


namespace braberio.Models
{
    /// <summary>
    /// Contact record of eight strings. Phone, mobile and fax numbers are kept as text, so leading
    /// zeros, spaces and dashes are kept and nothing checks their format.
    /// </summary>
    public class two_data
    {
        public string text { get; set; }
        public string display_name { get; set; }
        public string agency { get; set; }
        public string telephone_number { get; set; }
        public string position { get; set; }
        public string mobile_number { get; set; }
        public string fax { get; set; }
        public string email { get; set; }
    }

    /// <summary>
    /// Single-field row holding one activity string.
    /// </summary>
    public class tenths_datas
    {
        public string activity { get; set; }
    }

    /// <summary>
    /// Pairs a table label with its rows. tenths2 starts as null, so a reader must check it before
    /// iterating, even when the table has no rows.
    /// </summary>
    public class tenth2_datas_detail
    {
        public string activity_table { get; set; }
        public List<tenth2_datas_details> tenths2 { get; set; }
    }

    /// <summary>
    /// Forty-four nullable decimals, made of eleven role groups (executive through other, plus
    /// total) times the four prefixes salaya, bophitphimuk, pohchang and klai_kangwon. A role is
    /// read across a prefix by picking the matching property by name. There is no indexer or
    /// collection, so a fifth prefix or twelfth role means adding four or eleven properties by
    /// hand.
    /// </summary>
    public class tenth2_datas_details
    {
        public decimal? salaya_executive { get; set; }
        public decimal? bophitphimuk_executive { get; set; }
        public decimal? pohchang_executive { get; set; }
        public decimal? klai_kangwon_executive { get; set; }
        public decimal? salaya_teacher { get; set; }
        public decimal? bophitphimuk_teacher { get; set; }
        public decimal? pohchang_teacher { get; set; }
        public decimal? klai_kangwon_teacher { get; set; }
        public decimal? salaya_officer { get; set; }
        public decimal? bophitphimuk_officer { get; set; }
        public decimal? pohchang_officer { get; set; }
        public decimal? klai_kangwon_officer { get; set; }
        public decimal? salaya_internal_student { get; set; }
        public decimal? bophitphimuk_internal_student { get; set; }
        public decimal? pohchang_internal_student { get; set; }
        public decimal? klai_kangwon_internal_student { get; set; }
        public decimal? salaya_external_student { get; set; }
        public decimal? bophitphimuk_external_student { get; set; }
        public decimal? pohchang_external_student { get; set; }
        public decimal? klai_kangwon_external_student { get; set; }
        public decimal? salaya_person { get; set; }
        public decimal? bophitphimuk_person { get; set; }
        public decimal? pohchang_person { get; set; }
        public decimal? klai_kangwon_person { get; set; }
        public decimal? salaya_lecturer { get; set; }
        public decimal? bophitphimuk_lecturer { get; set; }
        public decimal? pohchang_lecturer { get; set; }
        public decimal? klai_kangwon_lecturer { get; set; }
        public decimal? salaya_board { get; set; }
        public decimal? bophitphimuk_board { get; set; }
        public decimal? pohchang_board { get; set; }
        public decimal? klai_kangwon_board { get; set; }
        public decimal? salaya_driver { get; set; }
        public decimal? bophitphimuk_driver { get; set; }
        public decimal? pohchang_driver { get; set; }
        public decimal? klai_kangwon_driver { get; set; }
        public decimal? salaya_other { get; set; }
        public decimal? bophitphimuk_other { get; set; }
        public decimal? pohchang_other { get; set; }
        public decimal? klai_kangwon_other { get; set; }
        /// <summary>
        /// The *_total fields are stored values, not computed. With salaya_executive = 2 and
        /// salaya_teacher = 3, salaya_total stays whatever was assigned, null by default, and not
        /// 5.
        /// </summary>
        public decimal? salaya_total { get; set; }
        public decimal? bophitphimuk_total { get; set; }
        public decimal? pohchang_total { get; set; }
        public decimal? klai_kangwon_total { get; set; }
    }

    /// <summary>
    /// Same single activity string as tenths_datas, but a separate type, so the two cannot be
    /// swapped without conversion.
    /// </summary>
    public class operating_activities
    {
        public string activity { get; set; }
    }

    /// <summary>
    /// Four groups, quantity, quality, time and cost, each with a _kpi, _target and _measure
    /// string. Targets are text, so a value like "95" is never parsed or compared here.
    /// </summary>
    public class output_datas
    {
        public string quantity_kpi { get; set; }
        public string quantity_target { get; set; }
        public string quantity_measure { get; set; }
        public string quality_kpi { get; set; }
        public string quality_target { get; set; }
        public string quality_measure { get; set; }
        public string time_kpi { get; set; }
        public string time_target { get; set; }
        public string time_measure { get; set; }
        public string cost_kpi { get; set; }
        public string cost_target { get; set; }
        public string cost_measure { get; set; }
    }

    /// <summary>
    /// Header holding one the_time string, with its location rows in thirteens, which is null until
    /// assigned.
    /// </summary>
    public class thirteen_data
    {
        public string the_time { get; set; }
        public List<thirteen_data_detail> thirteens { get; set; }
    }

    /// <summary>
    /// Each row carries two fixed location triples, suffixed 1 and 2. A third location needs new
    /// properties rather than another row.
    /// </summary>
    public class thirteen_data_detail
    {
        public string internal_external1 { get; set; }
        public string area_province1 { get; set; }
        public string location1 { get; set; }
        public string internal_external2 { get; set; }
        public string area_province2 { get; set; }
        public string location2 { get; set; }
    }

    /// <summary>
    /// Period held entirely as strings. Nothing parses start_date or end_date or checks that
    /// count_day matches them: start and end one day apart with count_day "10" is accepted as is.
    /// </summary>
    public class fourteen_data
    {
        public string the_time { get; set; }
        public string count_day { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
    }

    /// <summary>
    /// budget_year is text, while budget and out_budget are decimal? so an unset amount reads as
    /// null, not 0.
    /// </summary>
    public class fifteen_datas
    {
        public string budget_year { get; set; }
        public decimal? budget { get; set; }
        public decimal? out_budget { get; set; }
    }

    /// <summary>
    /// One plan step with four free-text columns named one to four, a target and a place. It has
    /// four separate budget amounts and no field holding their sum.
    /// </summary>
    public class sixteen_datas
    {
        public string step { get; set; }
        public string one { get; set; }
        public string two { get; set; }
        public string three { get; set; }
        public string four { get; set; }
        public string target { get; set; }
        public string place_action { get; set; }
        public decimal? operating_budget { get; set; }
        public decimal? investment_budget { get; set; }
        public decimal? other_budget { get; set; }
        public decimal? subsidy_budget { get; set; }
    }

    /// <summary>
    /// Header values for a repair cost sheet, with its rows in data, which starts as null.
    /// </summary>
    public class repair_cost
    {
        public string budget_year { get; set; }
        public string plan { get; set; }
        public string product { get; set; }
        public string agency { get; set; }
        public string area { get; set; }
        public List<repair_cost_detail> data { get; set; }
    }

    /// <summary>
    /// no is a string, so row numbers like "1.1" fit but sort as text, and "10" comes before "2".
    /// quantity and repair_rate are nullable, and no property holds their product.
    /// </summary>
    public class repair_cost_detail
    {
        public string no { get; set; }
        public string type_vehicle_transport { get; set; }
        public decimal? quantity { get; set; }
        public decimal? repair_rate { get; set; }
    }

    //============================== statement_of_equipment ==============================
    public class statement_of_equipment
    {
        //แบบเสนอทำโครงการ หน้า 1
        public List<data_page_1> page_1 { get; set; }
        /// <summary>
        /// Each page_N property is a list of its own data_page_N class, so one form can carry
        /// several rows per page. Like every list here, each is null until set, and page_1 through
        /// page_9 are independent of one another.
        /// </summary>
        public List<data_page_2> page_2 { get; set; }
        public List<data_page_3> page_3 { get; set; }

        //ปริมาณงาน ตรวจรับ ราคาต่อหน่วย รวมเป็นเงิน หน้า 4
        public List<data_page_4> page_4 { get; set; }

        //7.1.12 เขียนพรรณนาเหตุผลและความจำเป็นที่ต้องขอรับการสนับสนุนงบประมาณ หน้า 4
        //7.1.13 ความคุ้มค่าต่อการลงทุน หน้า 5
        //7.1.14 กรณีวัสดุค้างจ่ายปีเก่า หน้า 6
        public List<data_page_5> page_5 { get; set; }

        //7.1.15 รายละเอียดรายการครุภัณฑ์ หน้า 7
        //7.1.16 ผลที่คาดว่าจะได้รับ กรณีไม่ได้รับการสนับสนุนงบประมาณ หน้า 8
        public List<data_page_6> page_6 { get; set; }

        //7.1.17 ช่วยเหลือลดภาระหนี้สินที่ต้องชดใช้ วันที่ 1 กันยายน หน้า 10
        public List<data_page_7> page_7 { get; set; }

        //7.1.18 การจัดซื้อครุภัณฑ์ หน้า 11
        public List<data_page_8> page_8 { get; set; }

        //7.1.19 ครุภัณฑ์ที่ไม่สามารถจัดหาได้ทันภายในปีงบประมาณ หน้า 12
        public List<data_page_9> page_9 { get; set; }
    }


    /// <summary>
    /// Header strings for one proposal, followed by its line items in page_1_detail and three
    /// stored sums. The equipment category fields are strings, so a flag or a mark is stored as
    /// text.
    /// </summary>
    public class data_page_1
    {
        public string agency_name_th { get; set; }
        public string major_name_th { get; set; }
        public string area { get; set; }
        public string display_name_th { get; set; }
        public string phone_number { get; set; }
        public string product { get; set; }        

        //7.1.1 เรียน รอง ผอ.สชท.
        public List<data_page_1_detail> page_1_detail { get; set; }
        /// <summary>
        /// A single string, stored apart from the page_1_detail list, so nothing ties its value to
        /// any line item.
        /// </summary>
        public string building_assembly_equipment { get; set; }        

        //7.1.2 แบบเสนอทำครุภัณฑ์ หน้า 2
        public string building_assembly_equipment_name { get; set; }
        public string building { get; set; }
        public string budget_year { get; set; }        
        public string educational_equipment { get; set; }        
        public string computer_equipment { get; set; }        
        public string other_equipment { get; set; }

        ////7.1.4 กรอบการเสนอทำครุภัณฑ์ หน้า 3
        public string in_country { get; set; }        
        public string out_country { get; set; }        
        /// <summary>
        /// Six fixed strategic slots instead of a list. A seventh option needs a new property, and
        /// an unused slot simply stays null.
        /// </summary>
        public string strategic1 { get; set; }        
        public string strategic2 { get; set; }        
        public string strategic3 { get; set; }        
        public string strategic4 { get; set; }        
        public string strategic5 { get; set; }        
        public string strategic6 { get; set; }        
        public string consistency_goals { get; set; }


        //7.1.7 ครุภัณฑ์ประกอบอาคาร
        public decimal? sum1 { get; set; }
        public decimal? sum2 { get; set; }
        public decimal? sum3 { get; set; }

    }

    /// <summary>
    /// One line item. amount is stored separately from quantity and unit_price: with quantity 3 and
    /// unit_price 100, amount is not 300 unless the producer writes 300.
    /// </summary>
    public class data_page_1_detail
    {
        public string list { get; set; }        
        public decimal? quantity { get; set; }        
        public decimal? unit_price { get; set; }        
        public decimal? amount { get; set; }
    }
    /// <summary>
    /// The quantity and person counts here are strings, while specification_quantity, unit_price
    /// and total below are decimal?, so only the latter can be added up without parsing.
    /// </summary>
    public class data_page_2
    {
        public string consistency_strategy { get; set; }        
        public string exist_quantity { get; set; }        
        public string workable_quantity { get; set; }        
        public string defective_quantity { get; set; }        
        public string major_quantity { get; set; }        
        public string agency_quantity { get; set; }        
        public string knowledge_quantity { get; set; }        

        //7.1.3 ครุภัณฑ์การเรียนการสอน หน้า 2
        public string teaching { get; set; }        
        public string train { get; set; }        
        public string test { get; set; }        
        public string other_work { get; set; }        
        public string teaching_quantity { get; set; }        
        public string train_quantity { get; set; }        
        public string test_quantity { get; set; }        
        public string other_work_quantity { get; set; }        
        public string teaching_person { get; set; }        
        public string train_person { get; set; }        
        public string teaching_quantity_person { get; set; }        
        public string train_quantity_person { get; set; }
                
        public string assembly_list { get; set; }
        /// <summary>
        /// Same quantity, price and total trio as data_page_1_detail, with the same rule: total is
        /// whatever was assigned, never a product worked out here.
        /// </summary>
        public decimal? specification_quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total { get; set; }
        public string specification { get; set; }
    }


    /// <summary>
    /// Holds two fixed assembly slots, suffixed 1 and 2, each with list name, quantity, price,
    /// total and specification. A third item has no place in this class.
    /// </summary>
    public class data_page_3
    {
        //7.1.7 ครุภัณฑ์ประกอบอาคาร รายการ
        public string assembly_list1 { get; set; }
        public decimal? specification_quantity1 { get; set; }
        public decimal? unit_price1 { get; set; }
        public decimal? total1 { get; set; }
        public string specification1 { get; set; }
        public string assembly_list2 { get; set; }
        public decimal? specification_quantity2 { get; set; }
        public decimal? unit_price2 { get; set; }
        public decimal? total2 { get; set; }
        public string specification2 { get; set; }

        //7.1.8 ระยะเวลาดำเนินงาน
        public List<data_page_3_detail> page_3_detail { get; set; }
        /// <summary>
        /// Three named month strings kept alongside the twelve-column grid in page_3_detail, with
        /// no link between them.
        /// </summary>
        public string july { get; set; }
        public string august { get; set; }
        public string september { get; set; }

        //7.1.9 ค้างจ่ายจากปีก่อน
        public string quarter_1_indebtedness { get; set; }        
        public string quarter_2_indebtedness { get; set; }        

        //7.1.10 เบิกจ่าย
        public string quarter_1_disburse { get; set; }
        public string quarter_1_disburse_detail1 { get; set; }
        public string quarter_1_disburse_detail2 { get; set; }
        public string quarter_2_disburse { get; set; }
        public string quarter_2_disburse_detail1 { get; set; }
        public string quarter_2_disburse_detail2 { get; set; }
    }

    /// <summary>
    /// One schedule row with twelve month columns as strings, so a mark or a text note fits in any
    /// cell. The column count is fixed at twelve by the property set.
    /// </summary>
    public class data_page_3_detail
    {
        public string list { get; set; }        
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
    /// A result, its unit, and five yearly values as strings, so year columns are not summed or
    /// compared numerically here.
    /// </summary>
    public class data_page_4
    {
        public string result { get; set; }        
        public string unit { get; set; }        
        public string result_year1 { get; set; }        
        public string result_year2 { get; set; }        
        public string result_year3 { get; set; }        
        public string result_year4 { get; set; }        
        public string result_year5 { get; set; }
    }

    /// <summary>
    /// Three fixed company and amount pairs, with amounts as decimal?, plus four free-text case
    /// strings. A fourth company needs new properties.
    /// </summary>
    public class data_page_5
    {
        public string explain { get; set; }        
        public string company_1 { get; set; }
        public decimal? amount_1 { get; set; }        
        public string company_2 { get; set; }
        public decimal? amount_2 { get; set; }        
        public string company_3 { get; set; }
        public decimal? amount_3 { get; set; }        
        public string case1 { get; set; }        
        public string case2 { get; set; }        
        public string case3 { get; set; }        
        public string case4 { get; set; }
    }

    /// <summary>
    /// Availability and repair options are separate strings rather than one enum, so more than one
    /// can be set at once and nothing here enforces a single choice.
    /// </summary>
    public class data_page_6
    {   //7.1.15 รายละเอียดรายการครุภัณฑ์           
        public string list { get; set; } 
        public decimal? amount { get; set; }        
        public string necessity { get; set; }        
        public string fully_functional { get; set; }        
        public string partly_available { get; set; }        
        public string not_available { get; set; }        
        public string other_available { get; set; }        
        public string repairable { get; set; }        
        public string repair { get; set; }        
        public string not_repair { get; set; }        
        public string other_repair { get; set; }        
        public string target { get; set; }        
        public string use_equipment { get; set; }        
        public string not_use_equipment { get; set; }        
        public string summary_equipment1 { get; set; }        
        public string summary_equipment2 { get; set; }        
        public string summary_equipment3 { get; set; }        
        public string summary_equipment4 { get; set; }
        public string summary_equipment5 { get; set; }
    }

    /// <summary>
    /// Shares the ten original_equipment, target_equipment, work_equipment and
    /// sum_original_equipment fields with data_page_8 and data_page_9. There is no common base
    /// class, so a change to one copy does not reach the others.
    /// </summary>
    public class data_page_7
    {
        //7.1.17 ช่วยเหลือลดภาระหนี้สินที่ต้องชดใช้ วันที่ 1 กันยายน ผลที่คาดว่าจะได้รับ กรณีได้รับการสนับสนุนงบประมาณ
        public string output_target1 { get; set; }        
        public string output_target2 { get; set; }        
        public string development_target1 { get; set; }        
        public string development_target2 { get; set; }        
        public string original_equipment1 { get; set; }        
        public string original_equipment2 { get; set; }        
        public string original_equipment3 { get; set; }        
        public string original_equipment4 { get; set; }        
        public string target_equipment { get; set; }        
        public string work_equipment { get; set; }        
        public string sum_original_equipment1 { get; set; }        
        public string sum_original_equipment2 { get; set; }        
        public string sum_original_equipment3 { get; set; }        
        public string sum_original_equipment4 { get; set; }        
        public string performance_data { get; set; }        
        public string quality_requirements { get; set; }
    }

    /// <summary>
    /// Holds the same ten equipment fields as data_page_7, plus efficiency, product, support plan
    /// and target audience strings, all free text.
    /// </summary>
    public class data_page_8
    {
        //7.1.18 การจัดซื้อครุภัณฑ์ วันที่ 1 กันยายน

        //ประสิทธิภาพ และคุณภาพการให้บริการของหน่วยงาน
        public string efficiency1 { get; set; }        
        public string efficiency2 { get; set; }        
        public string original_equipment1 { get; set; }        
        public string original_equipment2 { get; set; }        
        public string original_equipment3 { get; set; }        
        public string original_equipment4 { get; set; }        
        public string target_equipment { get; set; }        
        public string work_equipment { get; set; }        
        public string sum_original_equipment1 { get; set; }        
        public string sum_original_equipment2 { get; set; }        
        public string sum_original_equipment3 { get; set; }        
        public string sum_original_equipment4 { get; set; }        

        //ผลผลิต
        public string product_equipment { get; set; }

        //แผนสนับสนุน
        public string support_plan1 { get; set; }        
        public string support_plan2 { get; set; }

        //การดำเนินการ/ กลุ่มเป้าหมาย (คน) 
        public string target_audience1 { get; set; }        
        public string target_audience2 { get; set; }
    }

    /// <summary>
    /// Holds only the ten equipment fields shared with data_page_7 and data_page_8, all strings.
    /// </summary>
    public class data_page_9
    {
        //7.1.19 ครุภัณฑ์ที่ไม่สามารถจัดหาได้ทันภายในปีงบประมาณ วันที่ 1 กันยายน
        public string original_equipment1 { get; set; }        
        public string original_equipment2 { get; set; }        
        public string original_equipment3 { get; set; }        
        public string original_equipment4 { get; set; }        
        public string target_equipment { get; set; }        
        public string work_equipment { get; set; }        
        public string sum_original_equipment1 { get; set; }        
        public string sum_original_equipment2 { get; set; }        
        public string sum_original_equipment3 { get; set; }        
        public string sum_original_equipment4 { get; set; }
    }
    //========================================= statement_of_equipment =========================================



    //============================ student_news_graduate_program_area ============================
    public class student_graduate_program_area
    {
        /// <summary>
        /// Report header: year name and data_date are plain strings, with no date parsing, and the
        /// rows go in data, which is null by default.
        /// </summary>
        public string academic_year_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_graduate_programs_detail> data { get; set; }
    }

    /// <summary>
    /// Per-row counts as decimal?, arranged by level and by science or social split.
    /// </summary>
    public class student_news_graduate_programs_detail
    {
        public string area_name_th { get; set; }
        public decimal? ph_degree_science { get; set; }
        public decimal? ph_degree_social { get; set; }
        public decimal? ph_total { get; set; }
        public decimal? ph_master_science { get; set; }
        public decimal? ph_master_social { get; set; }
        public decimal? ph_master_total { get; set; }
        public decimal? master_science { get; set; }
        public decimal? master_social { get; set; }
        public decimal? master_total { get; set; }
        public decimal? sum_degree_science { get; set; }
        public decimal? sum_degree_social { get; set; }
        public decimal? sum_degree { get; set; }
        /// <summary>
        /// The percentage fields are plain nullable decimals, with no range check and no link to
        /// the counts beside them, so a value like 120 is held as is.
        /// </summary>
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        /// <summary>
        /// Fourteen numbered total columns whose meaning is not given by these classes. Readers
        /// rely on their position, so renumbering breaks the mapping.
        /// </summary>
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? total8 { get; set; }
        public decimal? total9 { get; set; }
        public decimal? total10 { get; set; }
        public decimal? total11 { get; set; }
        public decimal? total12 { get; set; }
        public decimal? total13 { get; set; }
        public decimal? total14 { get; set; }
    }
    //========================================= student_news_graduate_program_area =========================================





    //============================ student_graduate_program_faculty ============================
    public class student_graduate_program_faculty
    {
        /// <summary>
        /// Same header shape as student_graduate_program_area, but its rows use a different detail
        /// class.
        /// </summary>
        public string academic_year_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_graduate_program_faculty_detail> data { get; set; }
    }

    /// <summary>
    /// Counts are grouped science first, then social, each with its own stored total. The three
    /// sum_degree_* fields are kept apart from the per-group values rather than summed here.
    /// </summary>
    public class student_graduate_program_faculty_detail
    {
        public string area_name_th { get; set; }

        public decimal? ph_degree_science { get; set; }
        public decimal? ph_master_degree_science { get; set; }
        public decimal? master_science { get; set; }
        public decimal? science_total { get; set; }
        public decimal? ph_degree_social { get; set; }
        public decimal? ph_master_degree_social { get; set; }
        public decimal? master_social { get; set; }
        public decimal? social_total { get; set; }
        public decimal? sum_degree_ph { get; set; }
        public decimal? sum_degree_ph_master { get; set; }
        public decimal? sum_degree_master { get; set; }
        public decimal? sum_degree { get; set; }
        /// <summary>
        /// Like the area report, the percentages are stored values with no check that science and
        /// social add to 100.
        /// </summary>
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? total8 { get; set; }
        public decimal? total9 { get; set; }
        public decimal? total10 { get; set; }
        public decimal? total11 { get; set; }
        public decimal? total12 { get; set; }
        public decimal? total13 { get; set; }
        public decimal? total14 { get; set; }
    }
    //========================================= student_graduate_program_faculty =========================================



    //============================ student_graduate_program_year ============================
    public class student_graduate_program_year
    {
        /// <summary>
        /// Two year names, suffixed 1 and 2, head the report. They line up with the matching suffix
        /// 1 and 2 blocks in each detail row.
        /// </summary>
        public string academic_year_range { get; set; }
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string data_date { get; set; }
        public List<student_graduate_program_year_detail> data { get; set; }
    }

    public class student_graduate_program_year_detail
    {
        public string faculty_academy_name_th { get; set; }

        /// <summary>
        /// First-year block, tagged by suffix 1: science counts, social counts, each subtotal, and
        /// a combined science_social_total1, all stored as given.
        /// </summary>
        public decimal? ph_degree_science1 { get; set; }
        public decimal? ph_master_degree_science1 { get; set; }
        public decimal? master_science1 { get; set; }
        public decimal? science_total1 { get; set; }
        public decimal? ph_degree_social1 { get; set; }
        public decimal? ph_master_degree_social1 { get; set; }
        public decimal? master_social1 { get; set; }
        public decimal? social_total1 { get; set; }
        public decimal? science_social_total1 { get; set; }

        /// <summary>
        /// Second-year block, using suffix 2 and the same layout as the suffix 1 block, so a new
        /// field must be added to both blocks to keep them parallel.
        /// </summary>
        public decimal? ph_degree_science2 { get; set; }
        public decimal? ph_master_degree_science2 { get; set; }
        public decimal? master_science2 { get; set; }
        public decimal? science_total2 { get; set; }
        public decimal? ph_degree_social2 { get; set; }
        public decimal? ph_master_degree_social2 { get; set; }
        public decimal? master_social2 { get; set; }
        public decimal? social_total2 { get; set; }
        public decimal? science_social_total2 { get; set; }

        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }

        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
        public decimal? total6 { get; set; }
        public decimal? total7 { get; set; }
        public decimal? total8 { get; set; }
        public decimal? total9 { get; set; }
        public decimal? total10 { get; set; }
        public decimal? total11 { get; set; }
        public decimal? total12 { get; set; }
        public decimal? total13 { get; set; }
        public decimal? total14 { get; set; }

        /// <summary>
        /// total15 to total20 extend the numbered columns past the fourteen used in the other
        /// reports, so code shared across those reports cannot assume fourteen totals.
        /// </summary>
        public decimal? total15 { get; set; }
        public decimal? total16 { get; set; }
        public decimal? total17 { get; set; }
        public decimal? total18 { get; set; }
        public decimal? total19 { get; set; }
        public decimal? total20 { get; set; }
    }
    //========================================= student_graduate_program_year =========================================





    //============================ student_news_faculty ============================
    public class student_news_faculty
    {
        /// <summary>
        /// Header that adds curriculum_name_th to the year and data_date strings. Rows go in data,
        /// which starts as null.
        /// </summary>
        public string academic_year_name_th { get; set; }
        public string curriculum_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_faculty_detail> data { get; set; }
    }

    /// <summary>
    /// Per-faculty row with one bachelors_degree count, a percentage and two numbered totals, all
    /// nullable.
    /// </summary>
    public class student_news_faculty_detail
    {
        public string faculty_academy_name_th { get; set; }
        public decimal? bachelors_degree { get; set; }
        public decimal? sum_percentage { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
    }
    //========================================= student_news_faculty =========================================




    //============================ student_news_area ============================
    public class student_news_area
    {
        /// <summary>
        /// Same header fields as student_news_faculty, with rows typed as student_news_area_detail.
        /// </summary>
        public string academic_year_name_th { get; set; }
        public string curriculum_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_area_detail> data { get; set; }
    }

    /// <summary>
    /// Each row names both an area and a faculty, so one area can appear in several rows, one for
    /// each faculty.
    /// </summary>
    public class student_news_area_detail
    {
        public string area_name_th { get; set; }
        public string faculty_academy_name_th { get; set; }
        public decimal? bachelors_degree_science { get; set; }
        public decimal? bachelors_degree_social { get; set; }
        public decimal? bachelors_degree_total { get; set; }
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
    }
    //========================================= student_news_area =========================================




    //============================ student_news_graduate_program ============================
    public class student_news_graduate_program
    {
        /// <summary>
        /// Header with year and data_date strings, and rows in data.
        /// </summary>
        public string academic_year_name_th { get; set; }
        public string data_date { get; set; }
        public List<student_news_graduate_program_detail> data { get; set; }
    }

    /// <summary>
    /// Per-faculty counts for three levels with a stored sum_degree. Nothing computes it from
    /// ph_degree, ph_master_degree and master_degree.
    /// </summary>
    public class student_news_graduate_program_detail
    {
        public string faculty_academy_name_th { get; set; }
        public decimal? ph_degree { get; set; }
        public decimal? ph_master_degree { get; set; }
        public decimal? master_degree { get; set; }
        public decimal? sum_degree { get; set; }
        public decimal? sum_percentage { get; set; }
        public decimal? total1 { get; set; }
        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }
        public decimal? total4 { get; set; }
        public decimal? total5 { get; set; }
    }
    //========================================= student_news_graduate_program =========================================




    //============================ student_news_year ============================
    public class student_news_year
    {
        /// <summary>
        /// Header carrying the curriculum, a year range string and two year names, with suffixes 1
        /// and 2 as in student_graduate_program_year. Its rows go in data, which is null until
        /// assigned.
        /// </summary>
        public string curriculum_name_th { get; set; }
        public string academic_year_range { get; set; }
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string data_date { get; set; }
        public List<student_news_year_detail> data { get; set; }
    }
    //========================================= student_news_year =========================================
}
