/*
 * Describes one branch of a monster evolution line: which monster evolves into which, its gold
 * cost, its material type and the materials needed per slot. Branch ids encode their line, because
 * CreateEvolutionBranchId multiplies the line id by 1000 and adds the branch number.
 * DataEvolutionBranch and DataEvolutionBranchMaterialList flatten a branch into one row plus one
 * row per material. Every setter raises the inherited modified flag.
 */
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
    public class DocEvolutionBranch : DocBase, ICloneable, IComparable
    {
        /// <summary>
        /// Range for GoldCost; the setter itself does not check it.
        /// </summary>
        public const int MIN_GOLD_COST = 0         ;
        /// <summary>
        /// Any non-negative int is a valid cost.
        /// </summary>
        public const int MAX_GOLD_COST = int.MaxValue;

        public static DocEvolutionBranch INVALID;

        /// <summary>
        /// Branch slots per line: line n owns ids n * 1000 through n * 1000 + 999.
        /// </summary>
        const int POWER_EVOLUTIO_LINE = 1000;

        /// <summary>
        /// Starts at 0, while the other fields start at -1, so a new branch costs nothing until a
        /// cost is set.
        /// </summary>
        int goldCost;

        /// <summary>
        /// Per-slot materials. Their type is not stored here; it is taken from the branch's
        /// EvolutionMaterialTypeCode on export.
        /// </summary>
        List<EvolutionBranchMaterial> evolutionBranchMaterialList = new List<EvolutionBranchMaterial>();

        [Serializable]
        //---------------------------
        // EvolutionBranch material.
        //---------------------------
        public class EvolutionBranchMaterial
        {
            /// <summary>
            /// Slot of the material within the branch, exported as slot_id alongside the branch id.
            /// </summary>
            public int SlotId { get; set; }
            public int MaterialId { get; set; }
            public int NumMaterial { get; set; }

            public EvolutionBranchMaterial Copy(EvolutionBranchMaterial evolutionBranchMaterial)
            {
                return Copy(evolutionBranchMaterial, this);
            }

            /// <summary>
            /// Delegates to Util.Copy; the instance overload copies another material into this one.
            /// </summary>
            public static EvolutionBranchMaterial Copy(EvolutionBranchMaterial src, EvolutionBranchMaterial dst)
            {
                return Util.Copy(src, dst);
            }
        }

        private int evolutionBranchId = -1;
        private int evolutionLineId = -1;
        /// <summary>
        /// -1 cast to the enum marks the type as unset, and it is exported as the int -1 until a
        /// type is chosen.
        /// </summary>
        private EvolutionMaterialTypeCode evolutionMaterialTypeCode = (EvolutionMaterialTypeCode)(-1);
        private int fromMonsterId = -1;
        private int toMonsterId = -1;
        private string memo = "";

        //--------------
        // Constructor.
        //--------------
        static DocEvolutionBranch()
        {
            INVALID = new DocEvolutionBranch();
            INVALID = new DocEvolutionBranch
            {
                EvolutionBranchId = -1,
                EvolutionLineId = -1,
            };
        }

        //--------//
        // Create //
        //--------//
        public static int CreateEvolutionBranchId(int evolutionLineId, int no)
        {
            int evolutionBranchId = evolutionLineId * POWER_EVOLUTIO_LINE + no;

            return evolutionBranchId;
        }

        //-----------
        // Get id.
        //-----------
        [XmlIgnore]
        public override int Id
        {
            get
            {
                return EvolutionBranchId;
            }
        }

        //-----------
        // Excel.
        //-----------
        [XmlIgnore]
        public DataEvolutionBranch DataEvolutionBranch
        {
            get
            {
                DataEvolutionBranch dataEvolutionBranch = new DataEvolutionBranch()
                {
                    evolution_branch_id = this.EvolutionBranchId,
                    evolution_line_id = this.EvolutionLineId,
                    evolution_material_type = (int)this.EvolutionMaterialTypeCode,
                    from_monster_id = this.FromMonsterId,
                    to_monster_id = this.ToMonsterId,
                    gold_cost = this.GoldCost,
                };

                return dataEvolutionBranch;
            }
        }

        [XmlIgnore]
        public List<DataEvolutionBranchMaterial> DataEvolutionBranchMaterialList
        {
            get
            {
                // One row per material, in list order, each stamped with this branch's id and
                // material type; an empty list exports no material rows.
                List<DataEvolutionBranchMaterial> dataEvolutionBranchMaterialList = new List<DataEvolutionBranchMaterial>();

                foreach (EvolutionBranchMaterial evolutionBranchMaterial in this.evolutionBranchMaterialList)
                {
                    DataEvolutionBranchMaterial dataEvolutionBranchMaterial = new DataEvolutionBranchMaterial()
                    {
                        evolution_branch_id = EvolutionBranchId,
                        slot_id = evolutionBranchMaterial.SlotId,
                        evolution_material_type = (int)this.EvolutionMaterialTypeCode,
                        material_id = evolutionBranchMaterial.MaterialId,
                        num_material = evolutionBranchMaterial.NumMaterial,
                    };

                    dataEvolutionBranchMaterialList.Add(dataEvolutionBranchMaterial);
                }

                return dataEvolutionBranchMaterialList;
            }
        }

        //------------//
        // Properties //
        //------------//
        public int EvolutionBranchId
        {
            get
            {
                return this.evolutionBranchId;
            }

            set
            {
                this.evolutionBranchId = value;
                modified = true;
            }
        }

        public int EvolutionLineId
        {
            get
            {
                return this.evolutionLineId;
            }

            set
            {
                this.evolutionLineId = value;
                modified = true;
            }
        }

        public EvolutionMaterialTypeCode EvolutionMaterialTypeCode
        {
            get
            {
                return this.evolutionMaterialTypeCode;
            }

            set
            {
                this.evolutionMaterialTypeCode = value;
                modified = true;
            }
        }

        public int FromMonsterId
        {
            get
            {
                return this.fromMonsterId;
            }

            set
            {
                this.fromMonsterId = value;
                modified = true;
            }
        }

        public int ToMonsterId
        {
            get
            {
                return this.toMonsterId;
            }

            set
            {
                this.toMonsterId = value;
                modified = true;
            }
        }

        public int GoldCost
        {
            get
            {
                return this.goldCost;
            }

            set
            {
                this.goldCost = value;
                modified = true;
            }
        }

        public List<EvolutionBranchMaterial> EvolutionBranchMaterialList
        {
            get
            {
                // Returns the live list: editing materials through it does not raise the modified
                // flag; only assigning a new list does.
                return this.evolutionBranchMaterialList;
            }

            set
            {
                this.evolutionBranchMaterialList = value;
                modified = true;
            }
        }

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

        [XmlIgnore]
        public bool IsValid
        {
            get
            {
                // Validity rests on the branch id alone; line and monster ids are not checked.
                return Validator.isValidId(EvolutionBranchId);
            }
        }

        //----------
        // IComparable
        //----------
        public int CompareTo(object obj)
        {
            DocEvolutionBranch other = obj as DocEvolutionBranch;
            // With ids built by CreateEvolutionBranchId, this orders branches by line and then by
            // branch number. A null argument, or one that is not a branch, throws.
            return this.EvolutionBranchId.CompareTo(other.EvolutionBranchId);
        }

        //----------
        // ICloneable
        //----------
        public object Clone()
        {
            DocEvolutionBranch dstDocEvolutionBranch = new DocEvolutionBranch();
            return Copy(this, dstDocEvolutionBranch);
        }

        //----------
        // Copy.
        //----------
        public DocEvolutionBranch Copy(DocEvolutionBranch docEvolutionBranch)
        {
            return Copy(docEvolutionBranch, this);
        }

        //----------
        // Copy.
        //----------
        public static DocEvolutionBranch Copy(DocEvolutionBranch src, DocEvolutionBranch dst)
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
                // Pads to at least four digits, so 7 prints as 0007, while ids built from a line,
                // such as 12003, print in full.
                return string.Format("{0:D4}", this.EvolutionBranchId);
            }
            else
            {
                return "--------";
            }
        }

        //-----------//
        // Attribute //
        //-----------//
        public static DocEvolutionBranch Create(int evolutionBranchId, int evolutionLineId)
        {
            // The branch id is stored as given and is not checked against evolutionLineId; it can
            // be derived with CreateEvolutionBranchId.
            DocEvolutionBranch docEvolutionBranch = new DocEvolutionBranch
            {
                DataStatusCode = DataStatusCode.New,
                EvolutionBranchId = evolutionBranchId,
                EvolutionLineId = evolutionLineId,
            };

            return docEvolutionBranch;
        }
    }
}
