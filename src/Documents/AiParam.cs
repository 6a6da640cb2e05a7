/*
 * Holds the integer weights of one AI table, which DocAiTable turns into its JSON param string
 * with JsonConvert.SerializeObject. The 48 weights fall into thirteen groups by the two-digit
 * number in each name, with one to five weights a group. Their Category and Description attributes
 * only label them for tools that read component metadata, such as a property grid. Every weight
 * starts at zero, and with default Json.NET settings each property is written under its own name,
 * so renaming one changes the key in stored param strings.
 */
using System.ComponentModel;

namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// A plain settable bag with no change tracking of its own; DocAiTable only flags a change when
    /// a whole new AiParam is assigned to it, not when a weight is set on the one it already holds.
    /// </summary>
    public class AiParam
    {
        /// <summary>
        /// Group 01 runs from weight01_1 to weight01_5. Each weight is a plain int, so any value,
        /// negative ones included, is accepted here and no range is checked.
        /// </summary>
        [Category("条件01")]
        [Description("条件01-1")]
        public int weight01_1 { get; set; }
        [Category("条件01")]
        [Description("条件01-2")]
        public int weight01_2 { get; set; }
        [Category("条件01")]
        [Description("条件01-3")]
        public int weight01_3 { get; set; }

        [Category("条件01")]
        [Description("条件01-4")]
        public int weight01_4 { get; set; }

        [Category("条件1")]
        [Description("条件1-5")]
        public int weight01_5 { get; set; }

        [Category("条件02")]
        [Description("条件02-1")]
        public int weight02_1 { get; set; }

        [Category("条件02")]
        [Description("条件02-2")]
        public int weight02_2 { get; set; }

        [Category("条件02")]
        [Description("条件02-3")]
        public int weight02_3 { get; set; }

        [Category("条件02")]
        [Description("条件02-4")]
        public int weight02_4 { get; set; }

        [Category("条件02")]
        [Description("条件02-5")]
        public int weight02_5 { get; set; }


        /// <summary>
        /// Groups 03, 05, 06, 07 and 08 each stop at four weights, so there is no weight03_5 key in
        /// the serialized JSON.
        /// </summary>
        [Category("条件03")]
        [Description("条件03-1")]
        public int weight03_1 { get; set; }

        [Category("条件03")]
        [Description("条件03-2")]
        public int weight03_2 { get; set; }

        [Category("条件03")]
        [Description("条件03-3")]
        public int weight03_3 { get; set; }

        [Category("条件03")]
        [Description("条件03-4")]
        public int weight03_4 { get; set; }

        /// <summary>
        /// Group 04 has the full five weights, like groups 01, 02 and 13.
        /// </summary>
        [Category("条件04")]
        [Description("条件04-1")]
        public int weight04_1 { get; set; }

        [Category("条件04")]
        [Description("条件04-2")]
        public int weight04_2 { get; set; }

        [Category("条件04")]
        [Description("条件04-3")]
        public int weight04_3 { get; set; }

        [Category("条件04")]
        [Description("条件04-4")]
        public int weight04_4 { get; set; }

        [Category("条件04")]
        [Description("条件04-5")]
        public int weight04_5 { get; set; }

        [Category("条件05")]
        [Description("条件05-1")]
        public int weight05_1 { get; set; }

        [Category("条件05")]
        [Description("条件05-2")]
        public int weight05_2 { get; set; }

        [Category("条件05")]
        [Description("条件05-3")]
        public int weight05_3 { get; set; }

        [Category("条件05")]
        [Description("条件05-4")]
        public int weight05_4 { get; set; }

        [Category("条件06")]
        [Description("条件06-1")]
        public int weight06_1 { get; set; }

        [Category("条件06")]
        [Description("条件06-2")]
        public int weight06_2 { get; set; }

        [Category("条件06")]
        [Description("条件06-3")]
        public int weight06_3 { get; set; }

        [Category("条件06")]
        [Description("条件06-4")]
        public int weight06_4 { get; set; }



        [Category("条件07")]
        [Description("条件07-1")]
        public int weight07_1 { get; set; }

        [Category("条件07")]
        [Description("条件07-2")]
        public int weight07_2 { get; set; }

        [Category("条件07")]
        [Description("条件07-3")]
        public int weight07_3 { get; set; }

        [Category("条件07")]
        [Description("条件07-4")]
        public int weight07_4 { get; set; }


        [Category("条件08")]
        [Description("条件08-1")]
        public int weight08_1 { get; set; }

        [Category("条件08")]
        [Description("条件08-2")]
        public int weight08_2 { get; set; }

        [Category("条件08")]
        [Description("条件08-3")]
        public int weight08_3 { get; set; }

        [Category("条件08")]
        [Description("条件08-4")]
        public int weight08_4 { get; set; }


        /// <summary>
        /// Groups 09 and 10 hold a single weight each.
        /// </summary>
        [Category("条件09")]
        [Description("条件09-1")]
        public int weight09_1 { get; set; }


        [Category("条件10")]
        [Description("条件10-1")]
        public int weight10_1 { get; set; }

        /// <summary>
        /// Groups 11 and 12 hold three weights each.
        /// </summary>
        [Category("条件11")]
        [Description("条件11-1")]
        public int weight11_1 { get; set; }

        [Category("条件11")]
        [Description("条件11-2")]
        public int weight11_2 { get; set; }

        [Category("条件11")]
        [Description("条件11-3")]
        public int weight11_3 { get; set; }


        [Category("条件12")]
        [Description("条件12-1")]
        public int weight12_1 { get; set; }

        [Category("条件12")]
        [Description("条件12-2")]
        public int weight12_2 { get; set; }

        [Category("条件12")]
        [Description("条件12-3")]
        public int weight12_3 { get; set; }


        /// <summary>
        /// Group 13 is the last group. Any weight added to a group must be a public property for
        /// Json.NET to write it into the param string.
        /// </summary>
        [Category("条件13")]
        [Description("条件13-1")]
        public int weight13_1 { get; set; }

        [Category("条件13")]
        [Description("条件13-2")]
        public int weight13_2 { get; set; }

        [Category("条件13")]
        [Description("条件13-3")]
        public int weight13_3 { get; set; }

        [Category("条件13")]
        [Description("条件13-4")]
        public int weight13_4 { get; set; }

        [Category("条件13")]
        [Description("条件13-5")]
        public int weight13_5 { get; set; }
    }
}
