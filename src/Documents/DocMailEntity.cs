/*
 * Groups one mail record with its per-language texts, keyed by language code, so the editor can
 * treat them as a single entity. The entity's id and data status are read from and written to the
 * wrapped DocMail, while Modified and ResetModified walk the mail and every text together. Create
 * builds a new mail plus blank texts for the requested languages. SetupEntity pairs loaded mails
 * with texts gathered from each language's text list. Copy and Clone give a target its own cloned
 * mail and text objects, and name and title lookups use the tool's current language.
 */
using System;
using System.Collections.Generic;
using Gallerex.Sdk;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using System.Xml.Serialization;
using Gallerex.MonsterDash.Codes;

namespace Gallerex.MonsterDash.Documents
{
    public class DocMailEntity : DocBaseEntity , ICloneable , IComparable
    {
        public static DocMailEntity INVALID;

        [XmlIgnore]
        public override int Id
    	{
		    get
		    {
                return DocMail.MailId;
		    }
    	}

        /// <summary>
        /// The status lives in DocMail, so DocMail must be set before this is read or written.
        /// </summary>
        public override DataStatusCode DataStatusCode
        {
            get
            {
                return DocMail.DataStatusCode;
            }
            set
            {
                DocMail.DataStatusCode = value;
            }
        }


        [XmlIgnore]
        public DocMail DocMail 
        {
    		get;
    		set;
    	}

        [XmlIgnore]
        public Dictionary<LanguageCode, DocMailText> DocMailTextDictionary {
            get;
            set;
        }

        [XmlIgnore]
    	public bool Modified
    	{
		    get
		    {
                // True if the entity's own flag, the mail's flag or any text's flag is set;
                // ResetModified clears the same three sources, so the two must be kept in step.
                if (base.Modified || DocMail.Modified)
                {
                    return true;
                }

                foreach (KeyValuePair<LanguageCode, DocMailText> pair in DocMailTextDictionary)
                {
                    if (pair.Value.Modified)
                    {
                        return true;
                    }
                }
                return false;
		    }
    	}


        public string MailTitle
        {
            get
            {
                // Throws KeyNotFoundException when no text exists for the tool's current language.
                DocMailText docMailText = DocMailTextDictionary[ToolDataContainer.LanguageCode];
                string title = docMailText.Title;
                return title;
            }
        }


        [XmlIgnore]
        public string MailName
        {
            get
            {
                DocMailText docMailText = DocMailTextDictionary[ToolDataContainer.LanguageCode];
                string name = docMailText.MailName;
                return name;
            }
        }

        static DocMailEntity()
        {
            DocMail docMail = DocMail.INVALID;
            // Reads ToolDataContainer.LanguageCode when the type is first used, so the placeholder
            // has a text for that one language only.
            Dictionary<LanguageCode , DocMailText> docMailTextDictionary = CreateMailTextDictionary(-1);
            DocMailEntity invalidDocMailEntity = new DocMailEntity() { DocMail = docMail, DocMailTextDictionary = docMailTextDictionary };
            INVALID = invalidDocMailEntity;
        }

        /**
         * 翻訳を追加します.
         * @param   srcLanguageCode 翻訳元の言語コード
         * @param   languageCode    言語コード
         * @return  追加した翻訳
         */
        public override DocBaseText AddNewText(LanguageCode srcLanguageCode , LanguageCode languageCode)
        {
            DocMailText srcDocMailText = DocMailTextDictionary[srcLanguageCode];
            // The new text starts as a copy of the source language's text and differs only in its
            // language code; the indexer replaces any text already held for that language, and a
            // missing source language throws.
            DocMailText docMailText = srcDocMailText.Clone() as DocMailText;
            docMailText.LanguageCode = languageCode;
            DocMailTextDictionary[languageCode] = docMailText;
            return docMailText;
        }


        /**
         * 変更フラグをリセットします.
         */
        public override void ResetModified()
        {
            modified = false;
            DocMail.ResetModified();
            foreach (KeyValuePair<LanguageCode, DocMailText> pair in DocMailTextDictionary)
            {
                pair.Value.ResetModified();
            }
        }

        /**
         * 現在のインスタンスを指定した Object と比較して、現在のインスタンスが指定した Object の前後どちらにあるかに関する相対評価を示す符号付き数値を返します.
         * @param obj	比較対象のオブジェクト
         * @return
         * <pre>
         * 	Value   Condition
         * 	0		This instance is the same as obj .
         * 	Greater than 0  This instance is greater than obj .
         * </pre>
         */
        public int CompareTo(object obj)
        {
            DocMailEntity other = obj as DocMailEntity;
            // Orders by mail id; a null obj or one of another type makes other null, and reading
            // its Id throws.
            return Id.CompareTo(other.Id);
        }

        /**
         * クローンにする
         * @return クローン
         */
        public object Clone()
        {
            DocMailEntity clone = new DocMailEntity();
            return Copy(this, clone);
        }

        public DocMailEntity Copy(DocMailEntity docMailEntity)
        {
            return Copy(docMailEntity, this);
        }

        public static DocMailEntity Copy(DocMailEntity src, DocMailEntity dst)
        {
            // A new dictionary with cloned texts plus a cloned mail means later edits on dst do
            // not touch src's dictionary or objects; dst's own modified flag is left as it was.
            Dictionary<LanguageCode, DocMailText> docMailTextDictionary = new Dictionary<LanguageCode, DocMailText>();
            foreach (KeyValuePair<LanguageCode, DocMailText> pair in src.DocMailTextDictionary)
            {
                LanguageCode languageCode = pair.Key;
                DocMailText docMailText = pair.Value;
                docMailTextDictionary.Add(languageCode, docMailText.Clone() as DocMailText);
            }

            // DataStatusCode travels with the cloned mail because the entity stores it there.
            dst.DocMail = src.DocMail.Clone() as DocMail;
            dst.DocMailTextDictionary = docMailTextDictionary;

            return dst;
        }

        public override string ToString()
        {
            // Only the shared placeholder shows dashes; any other entity prints, for example,
            // "0042:Welcome" for mail 42, using the text for the tool's current language.
            if (this != DocMailEntity.INVALID)
            {
                return string.Format("{0:D4}:{1}", DocMail.MailId, DocMailTextDictionary[ToolDataContainer.LanguageCode].MailName);
            }
            else
            {
                return "--------";
            }
        }

        private static Dictionary<LanguageCode , DocMailText> CreateMailTextDictionary(int mailId)
        {
            // Gives one blank text, for the tool's current language.
            return CreateMailTextDictionary( mailId, new List<LanguageCode>() { ToolDataContainer.LanguageCode } );
        }

        private static Dictionary<LanguageCode , DocMailText> CreateMailTextDictionary( int mailId , List<LanguageCode> languageCodeList )
        {
            Dictionary<LanguageCode, DocMailText> docMailTextDictionary = new Dictionary<LanguageCode, DocMailText>();

            foreach (LanguageCode languageCode in languageCodeList)
            {
                DocMailText docMailText = DocMailText.Create(mailId, languageCode);
                // An empty list yields an empty dictionary; a language listed twice makes Add
                // throw ArgumentException.
                docMailTextDictionary.Add(languageCode, docMailText);
            }

            return docMailTextDictionary;
        }




        /**
         * メールエンティティを作成します.
         * @param mailId	メールID
         * @param languageCodeList		言語コード
         * @return メールエンティティ
         */
        public static DocMailEntity Create(int mailId , List<LanguageCode> languageCodeList)
        {
            // The id is used for both the mail and its texts.
            DocMail docMail = DocMail.Create(mailId);

            Dictionary<LanguageCode, DocMailText> docMailTextDictionary = CreateMailTextDictionary(mailId, languageCodeList);

            // Object initializer assignments run in order, so DocMail is in place before the
            // DataStatusCode setter forwards to it.
            DocMailEntity docMailEntity = new DocMailEntity() { DocMail = docMail, DataStatusCode = DataStatusCode.New , DocMailTextDictionary = docMailTextDictionary };

            return docMailEntity;
        }

        public static List<DocMailEntity> SetupEntity(List<DocMail> docMailList , Dictionary<LanguageCode , DocMonsterDashText> docMonsterDashTextDictionary)
        {
            List<DocMailEntity> docMailEntityList = new List<DocMailEntity>();

            foreach (DocMail docMail in docMailList)
            {
                Dictionary<LanguageCode, DocMailText> docMailTextDictionary = new Dictionary<LanguageCode, DocMailText>();
                int mailId = docMail.MailId;

                // Every language's text list is scanned for each mail, so the work grows with the
                // number of mails times all texts; matches are added by reference, not copied.
                foreach (KeyValuePair<LanguageCode, DocMonsterDashText> pair in docMonsterDashTextDictionary)
                {
                    DocMonsterDashText docMonsterDashText = pair.Value;

                    foreach (DocMailText docMailText in docMonsterDashText.DocMailTextList)
                    {
                        if (docMailText.MailId == mailId)
                        {
                            // Two texts with the same mail id and language code make Add throw; a
                            // mail with no match gets an empty dictionary, on which the name and
                            // title lookups throw.
                            docMailTextDictionary.Add(docMailText.LanguageCode, docMailText);
                        }
                    }
                }

                // DataStatusCode is not set here, so it is whatever the loaded DocMail carries.
                DocMailEntity docMailEntity = new DocMailEntity() { DocMail = docMail, DocMailTextDictionary = docMailTextDictionary };

                docMailEntityList.Add(docMailEntity);
            }

            return docMailEntityList;
        }
        
        /// <summary>
        /// DocMail and DocMailTextDictionary stay null until assigned, and Modified, Copy and the
        /// name lookups need both.
        /// </summary>
        public DocMailEntity()
        {
        }
    }


}
