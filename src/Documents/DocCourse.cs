/*
 * Holds one course of the editor as an ordered list of tips, plus its background and BGM ids and a
 * memo, and turns it into the flat DataCourse record. Each setter raises the inherited modified
 * flag. Reading DataCourse runs MakeCourse. MakeCourse walks the tips in order to derive start,
 * goal and checkpoint positions and to merge runs of equal landform ids, and that layout is then
 * serialized to JSON. Create builds a new course holding just a START tip and a GOAL tip, and
 * INVALID stands for no course, with id -1.
 */
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Packet;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocCourse : DocBase, ICloneable, IComparable
    {
        public enum TipType
        {
            NORMAL = 0,
            START = 1,
            CHECK_POINT = 2,
            GOAL = 3,
        }

        ////////////////////////
        // Course tip on editor.
        ////////////////////////
        [Serializable]
        public class CourseTip
        {
            /// <summary>
            /// Kind of the tip: START, GOAL and CHECK_POINT each set a position in MakeCourse,
            /// while NORMAL only adds landform length.
            /// </summary>
            public TipType TipType { get; set; }
            /// <summary>
            /// Landform under this tip; MakeCourse merges consecutive tips with the same id into
            /// one run.
            /// </summary>
            public int LandformId { get; set; }
            /// <summary>
            /// Read only when TipType is CHECK_POINT, where it is copied into the layout's
            /// checkpoint entry.
            /// </summary>
            public int CheckPointId { get; set; }
        }

        public const float TIP_WIDTH = 320.0f        ; // Tip width on ED. (width = physics width * 5.0f).
        /// <summary>
        /// IsDebugCourse is true for every valid id at or above this value.
        /// </summary>
        public const int START_DEBUG_COURSE_ID = 10000 ; // From DEBUG 1 to DEBUG 999.

        public static DocCourse INVALID;

        private int courseId = -1;
        private int backgroundId = -1;
        private int normalBgmId = -1;
        private int endBgmId = -1;
        /// <summary>
        /// Tip order is course order: a tip's index in this list is its slot, and MakeCourse
        /// derives every position from that index.
        /// </summary>
        private List<CourseTip> courseTipList = new List<CourseTip>();
        private string memo = "";

        //--------------
        // Constructor.
        //--------------
        static DocCourse()
        {
            INVALID = new DocCourse();
            INVALID = new DocCourse
            {
                CourseId = -1,
            };
        }

        //-----------
        // Get id.
        //-----------
        [XmlIgnore]
        public override int Id
        {
            get
            {
                return CourseId;
            }
        }

        //-----------
        // Data.
        //-----------
        [XmlIgnore]
        public DataCourse DataCourse
        {
            // Built anew on every read: the layout is recomputed from the current tips and
            // serialized with Json.NET into the data string, so tip edits show up on the next
            // read.
            get
            {
                CourseLayout courseLayout = MakeCourse();
                string data = JsonConvert.SerializeObject(courseLayout);

                DataCourse dataCourse = new DataCourse()
                {
                    course_id = this.CourseId,
                    background_id = this.BackgroundId,
                    normal_bgm_id = this.NormalBgmId,
                    end_bgm_id = this.EndBgmId,
                    data = data,
                };

                return dataCourse;
            }
        }

        //----------------------
        // Make course layout.
        //----------------------
        CourseLayout MakeCourse()
        {
            // Each tip is TIP_WIDTH wide on the editor and five times that in physics units, so
            // one tip spans 1600; every position below scales the tip index by that factor.
            List<CourseLayout.Landform> landformList = new List<CourseLayout.Landform>();
            List<CourseLayout.CheckPoint> checkPointList = new List<CourseLayout.CheckPoint>();
            float startPosition = 0.0f;
            float goalPosition = 0.0f;

            // Sentinel run with id -1 and length zero: a first tip whose LandformId is -1 extends
            // it, and any other first tip closes it.
            CourseLayout.Landform landform = new CourseLayout.Landform()
            {
                landformId = -1,
                numlandform = 0,
            };

            int tipNo;
            for (tipNo = 0; tipNo < this.courseTipList.Count; ++tipNo)
            {
                CourseTip courseTip = this.courseTipList[tipNo];
                TipType tipType = courseTip.TipType;

                // Only the last START and the last GOAL count, because later ones overwrite the
                // position. Example: START at index 0 gives 0, and GOAL at index 3 gives (3 + 1) *
                // 320 * 5 = 6400, the far edge of the goal tip.
                if (tipType == TipType.START)
                {
                    startPosition = tipNo * TIP_WIDTH * 5.0f;
                }
                else if (tipType == TipType.GOAL)
                {
                    goalPosition = (tipNo + 1) * TIP_WIDTH * 5.0f;
                }
                else if (tipType == TipType.CHECK_POINT)
                {
                    // Checkpoints sit at the tip's centre: index 2 gives (2 * 320 + 160) * 5 =
                    // 4000.
                    CourseLayout.CheckPoint checkPoint = new CourseLayout.CheckPoint()
                    {
                        checkPointId = courseTip.CheckPointId,
                        position = (tipNo * TIP_WIDTH + 160.0f) * 5.0f,
                    };

                    checkPointList.Add(checkPoint);
                }


                // Run-length merge in tip order: a tip with the open run's id adds 5 to it, and a
                // different id closes the run and opens a new one.
                if (landform.landformId != courseTip.LandformId)
                {
                    int numlandform = 1;

                    // A closed run is kept only if its id passes isValidId, and the new run then
                    // starts at 5; otherwise the closed run is dropped and the new run starts at
                    // 8. Example, if -1 fails the check: landforms -1, 7, 7, 9 drop the -1 run of
                    // 5, give 7 a run of 8 + 5 = 13, and open 9 with 5.
                    if (Validator.isValidId(landform.landformId))
                    {
                        landformList.Add(landform);
                        numlandform = 5;
                    }
                    else
                    {
                        numlandform = 8; // Ignore start tip and space tip.
                    }

                    landform = new CourseLayout.Landform()
                    {
                        landformId = courseTip.LandformId,
                        numlandform = numlandform,
                    };
                }
                else
                {
                    landform.numlandform += 5;
                }
            }

            // Add blank landform.
            landform.numlandform += 3;

            // Last landform.
            landformList.Add(landform);

            // The last open run gets 3 blank units and is appended without the isValidId check, so
            // the list is never empty. An empty tip list yields only the -1 sentinel with 3, and
            // the pair from Create yields one -1 run of 5 + 5 + 3 = 13; numBlankLandform repeats
            // that 3.
            CourseLayout courseLayout = new CourseLayout()
            {
                landformList = landformList,
                checkPointList = checkPointList,
                startPosition = startPosition,
                goalPosition = goalPosition,
                numBlankLandform = 3,
            };

            return courseLayout;
        }

        //-------------
        // Course id.
        //-------------
        public int CourseId
        {
            get
            {
                return this.courseId;
            }

            set
            {
                this.courseId = value;
                // Inherited flag marking the document as edited; every setter here raises it, even
                // when the value is unchanged.
                modified = true;
            }
        }

        //--------
        // BGM-N.
        //--------
        public int NormalBgmId
        {
            get
            {
                return this.normalBgmId;
            }

            set
            {
                this.normalBgmId = value;
                modified = true;
            }
        }

        //--------
        // BGM-E.
        //--------
        public int EndBgmId
        {
            get
            {
                return this.endBgmId;
            }

            set
            {
                this.endBgmId = value;
                modified = true;
            }
        }

        //---------------
        // Background id.
        //---------------
        public int BackgroundId
        {
            get
            {
                return this.backgroundId;
            }

            set
            {
                this.backgroundId = value;
                modified = true;
            }
        }

        //---------------
        // Course tip.
        //---------------
        public List<CourseTip> CourseTipList
        {
            get
            {
                // Returns the live list: adding, removing or editing tips through it does not
                // raise the modified flag; only assigning a new list does.
                return this.courseTipList;
            }

            set
            {
                this.courseTipList = value;
                modified = true;
            }
        }

        //-------
        // Memo.
        //-------
        public string Memo
        {
            get
            {
                return this.memo;
            }

            set
            {
                this.memo = value;
                modified = true;
            }
        }

        //---------------
        // Get validity.
        //---------------
        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                return Validator.isValidId(CourseId);
            }
        }

        //-------------------
        // Get debugability.
        //-------------------
        [XmlIgnore]
        public bool IsDebugCourse
        {
            get
            {
                // Example: a valid id of 10001 counts as a debug course, while 9999 does not.
                return Validator.isValidId(CourseId) && START_DEBUG_COURSE_ID <= CourseId;
            }
        }

        //----------
        // IComparable
        //----------
        public int CompareTo(object obj)
        {
            // Orders by CourseId. A null argument, or one that is not a DocCourse, leaves other
            // null, and the next line throws NullReferenceException.
            DocCourse other = obj as DocCourse;
            return this.CourseId.CompareTo(other.CourseId);
        }

        //----------
        // ICloneable
        //----------
        public object Clone()
        {
            // Util.Copy fills a fresh instance from this one.
            DocCourse dstDocCourse = new DocCourse();
            return Copy(this, dstDocCourse);
        }

        //----------
        // Copy.
        //----------
        public DocCourse Copy(DocCourse docCourse)
        {
            return Copy(docCourse, this);
        }

        //----------
        // Copy.
        //----------
        public static DocCourse Copy(DocCourse src, DocCourse dst)
        {
            return Util.Copy(src, dst);
        }

        //-----------
        // ToString.
        //-----------
        public override string ToString()
        {
            if (IsValid)
            {
                // D4 pads to at least four digits, so 12 prints as 0012, while debug ids such as
                // 10001 print in full.
                return string.Format("{0:D4}", this.CourseId);
            }
            else
            {
                return "--------";
            }
        }

        //-----------//
        // Attribute //
        //-----------//
        public static DocCourse Create(int courseId)
        {
            // A new course starts with only a START tip in slot 0 and a GOAL tip in slot 1, both
            // on landform -1, which gives start 0 and goal (1 + 1) * 320 * 5 = 3200 in MakeCourse.
            List<CourseTip> tipList = new List<CourseTip>()
            {
                new CourseTip()
                {
                    TipType = TipType.START,
                    LandformId = -1, // Temporary
                    CheckPointId = -1, // Temporary
                },

                new CourseTip()
                {
                    TipType = TipType.GOAL,
                    LandformId = -1, // Temporary
                    CheckPointId = -1, // Temporary
                },
            };

            // DataStatusCode is set on the course itself, and the property setters here also raise
            // the modified flag.
            DocCourse docCourse = new DocCourse
            {
                DataStatusCode = DataStatusCode.New,
                CourseId = courseId,
                CourseTipList = tipList,
            };

            return docCourse;
        }
    }
}
