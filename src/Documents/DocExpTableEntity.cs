/*
 * Bundles one experience table document with its per-level rows so the editor can handle them as a
 * single entity. Create builds a new table with 999 level rows. SetupEntity groups loaded rows
 * under their tables by ExpTableId. The id, status and change state all read through to the
 * wrapped DocExpTable and its rows. Copy and Clone rebuild both the table and the row list from
 * clones.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;

using Gallerex.Sdk.Maths;

using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;

namespace Gallerex.MonsterDash.Documents
{
	/*****
	* 経験値テーブル管理クラス
	*****/
	public class DocExpTableEntity : DocBaseEntity, ICloneable, IComparable
	{
		/// <summary>
		/// Sentinel entity built once in the static constructor from DocExpTable.INVALID and a row
		/// list generated with id -1; ToString prints dashes for it.
		/// </summary>
		new public static DocExpTableEntity INVALID;

		static DocExpTableEntity()
		{
            DocExpTable docExpTable = DocExpTable.INVALID;
            List<DocExpTableLevel> docExpTableLevelList = CreateExpTableLevelList(-1);

            DocExpTableEntity _INVALID = new DocExpTableEntity
            {
                DocExpTable = docExpTable,
                DocExpTableLevelList = docExpTableLevelList,
			};
			INVALID = _INVALID;
		}

		/*****
		 * バインド
		*****/
		[XmlIgnore]
		public override int Id { get { return DocExpTable.ExpTableId; } }

        /// <summary>
        /// The status is read from and written to the wrapped DocExpTable, so the entity never
        /// keeps a status of its own.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get { return DocExpTable.DataStatusCode; }
            set { DocExpTable.DataStatusCode = value; }
        }

        /// <summary>
        /// Both must be assigned before Id, DataStatusCode, Modified or ResetModified are used,
        /// because those members dereference them directly.
        /// </summary>
        public DocExpTable DocExpTable { get; set; }
        public List<DocExpTableLevel> DocExpTableLevelList { get; set; }

		[XmlIgnore]
		public bool Modified
		{
			// True when the entity's own flag, the table document or any row reports a change; the
			// loop visits every row instead of stopping at the first hit, with the same result.
			get
			{
				// 主キーであるIDは編集できないので考慮しない
                bool ret = base.Modified || this.DocExpTable.Modified;

                foreach (DocExpTableLevel expTableLevel in DocExpTableLevelList)
                {
                    if (expTableLevel.Modified)
                    {
                        ret = true;
                    }
                }

                return ret;
			}
		}

		/*****
		 * 多言語対応メソッド群
		*****/
		public override DocBaseText AddNewText(LanguageCode srcLanguageCode, LanguageCode languageCode)
        {
            // This entity holds no per-language text, so nothing is added and callers receive
            // null.
            return null;
        }

		public override void ResetModified()
		{
			modified = false;
			this.DocExpTable.ResetModified();
            foreach (DocExpTableLevel expTableLevel in DocExpTableLevelList)
            {
                expTableLevel.ResetModified();
            }
		}

		/* You must be redefine */
		public int CompareTo(object obj)
		{
            DocExpTableEntity docExpTableEntity = obj as DocExpTableEntity;
			return this.Id.CompareTo(docExpTableEntity.Id);
		}

		/*****
		 * アイテムのコピー関連
		*****/
		public object Clone()
		{
            DocExpTableEntity docExpTableEntity = new DocExpTableEntity();
            return Copy(this, docExpTableEntity);
		}

        /// <summary>
        /// Copies the argument into this instance and returns this instance, so a.Copy(b) copies b
        /// into a and returns a.
        /// </summary>
        public DocExpTableEntity Copy(DocExpTableEntity docExpTableEntity)
		{
			return Copy(docExpTableEntity, this);
		}

        public static DocExpTableEntity Copy(DocExpTableEntity src, DocExpTableEntity dst)
		{
            // Rows are cloned into a fresh list before anything is assigned, so dst's previous
            // list is replaced rather than edited, and src keeps its own rows.
            List<DocExpTableLevel> docExpTableLevelList = new List<DocExpTableLevel>();
            foreach (DocExpTableLevel expTableLevel in src.DocExpTableLevelList)
            {
                docExpTableLevelList.Add(expTableLevel.Clone() as DocExpTableLevel);
            }

            dst.DocExpTable = src.DocExpTable.Clone() as DocExpTable;
            dst.DocExpTableLevelList = docExpTableLevelList;

			return dst;
		}

		/*****
		 * 操作メソッド
		*****/
		public override string ToString()
		{
			// A table with id 12 named Basic prints as "0012:Basic"; the INVALID sentinel prints
			// dashes.
			if (this != INVALID)
			{
				return string.Format("{0:D4}:{1}", DocExpTable.ExpTableId, DocExpTable.ExpTableName);
			}
			else
			{
				return "--------";
			}
		}

		private static List<DocExpTableLevel> CreateExpTableLevelList(int id)
		{
            List<DocExpTableLevel> docExpTableLevelList = new List<DocExpTableLevel>();
			// Levels 1 through 999 inclusive give 999 rows, each tagged with the given table id.
			for (int level = 1; level <= 999; level++)
			{
                DocExpTableLevel docExpTableLevel = DocExpTableLevel.Create(id, level);
                docExpTableLevelList.Add(docExpTableLevel);
			}

            return docExpTableLevelList;
		}

		public static DocExpTableEntity Create(int expTableId)
		{
            DocExpTable docExpTable = DocExpTable.Create(expTableId);
            List<DocExpTableLevel> docExpTableLevelList = CreateExpTableLevelList(expTableId);

            // Initializer assignments run in written order, so DocExpTable is set before
            // DataStatusCode; the status setter writes into that table and would hit null if the
            // two were swapped.
            DocExpTableEntity docExpTableEntity = new DocExpTableEntity
			{
                DocExpTable = docExpTable,
                DataStatusCode = DataStatusCode.New,
                DocExpTableLevelList = docExpTableLevelList,
            };

            return docExpTableEntity;
		}

		/// <summary>
		/// Matches rows to tables by ExpTableId and keeps their input order. For tables 1 and 2
		/// with rows tagged 1, 1, 2, 3, table 1 gets two rows, table 2 gets one, and the row tagged
		/// 3 joins no entity. Each status stays as loaded.
		/// </summary>
		public static List<DocExpTableEntity> SetupEntity(List<DocExpTable> docExpTableList,
														  List<DocExpTableLevel> docExpTableLevelList)
		{
			List<DocExpTableEntity> docExpTableEntityList = new List<DocExpTableEntity>();

			foreach (DocExpTable docExpTable in docExpTableList)
			{
                List<DocExpTableLevel> expTableLevelList = new List<DocExpTableLevel>();
                foreach (DocExpTableLevel docExpTableLevel in docExpTableLevelList)
                {
                    if (docExpTableLevel.ExpTableId == docExpTable.ExpTableId)
                    {
                        expTableLevelList.Add(docExpTableLevel);
                    }
                }

                DocExpTableEntity docExpTableEntity = new DocExpTableEntity
				{
                    DocExpTable = docExpTable,
					DocExpTableLevelList = expTableLevelList,
				};

                docExpTableEntityList.Add(docExpTableEntity);
			}

			return docExpTableEntityList;
		}
	}
}
