/*
 * Holds one language's title, message and name for a mail, with the mail id and name kept in
 * inherited storage. DataMailText turns the text into a data row with the language code as an
 * integer. Title and Message raise the modified flag on change, ordering is by mail id then
 * language, and Create, Clone and Copy produce or fill instances.
 */
using System;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.MonsterDash.Documents;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	public class DocMailText : DocBaseText , ICloneable, IComparable
    {
        public static DocMailText INVALID;

        private string title = "";
    	private string message = "";

    	[XmlIgnore]
    	public override int Id
    	{
		    get
		    {
		        return MailId;
		    }
    	}

    	[XmlIgnore]
    	public DataMailText DataMailText
    	{
    		get
    		{
    			// A new row is built on every read; the name has no column here and is not
    			// included.
    			DataMailText dataMailText = new DataMailText()
    				                                                           {
    					                                                           mail_id = MailId,
    					                                                           language = (int)LanguageCode,
    					                                                           title = title,
    					                                                           message = Message
    				                                                           };
    			return dataMailText;
    		}
    	}

    	public int MailId
    	{
    		get { return _Id; }
    		// This setter does not set the modified flag itself, unlike Title and Message.
    		set { _Id = value; }
    	}

        public string MailName
        {
            get { return Name; }
            set { Name = value; }
        }

    	public string Title
    	{
    		get { return title; }
    		set
    		{
    			title = value;
    			modified = true;
    		}
    	}

    	public string Message
    	{
    		get { return message; }
    		set
    		{
    			message = value;
    			modified = true;
    		}
    	}

        [XmlIgnore]
    	public bool IsValid
    	{
    		// Validity depends on the mail id alone.
    		get { return Validator.isValidId(MailId); }
    	}

        static DocMailText()
        {
            // INVALID is replaced right away by an instance with id -1 and LanguageCode.INVALID.
            INVALID = new DocMailText();
            DocMailText invalidDocMailText = new DocMailText() { MailId = -1, LanguageCode = LanguageCode.INVALID };
            INVALID = invalidDocMailText;
        }

    	public int CompareTo(object obj)
    	{
    		// obj must be a DocMailText; otherwise other is null and reading its id throws.
    		var other = obj as DocMailText;
    		var compare = MailId.CompareTo(other.MailId);
            if (compare == 0)
            {
                // Ties on mail id fall to the language code, so the texts for mail 5 group
                // together in language order.
                compare = LanguageCode.CompareTo(other.LanguageCode);
            }
    		return compare;
    	}

    	public object Clone()
    	{
    		var dst = new DocMailText();
    		return Copy(this, dst);
    	}

    	public DocMailText Copy(DocMailText docMailText)
    	{
    		// The argument is the source and this instance is the target.
    		return Copy(docMailText, this);
    	}

        public static DocMailText Copy(DocMailText src, DocMailText dst)
        {
            return Sdk.Util.Util.Copy(src, dst);
        }

        public override string ToString()
        {
            if (IsValid)
            {
                // Mail 3 titled "Hi" prints as "0003 : Hi".
                return string.Format("{0:D4} : {1}", MailId, Title);
            }
            else
            {
                return "--------";
            }
        }

        /**
         * メールテキストを生成します.
         * @param   mailId          メールID
         * @param   languageCode    言語コード
         * @return  メールテキスト
         */
        public static DocMailText Create(int mailId, LanguageCode languageCode )
        {
            // Starts as New, with an empty title and message from the field initializers.
            DocMailText docMailText = new DocMailText()
            {
                DataStatusCode = DataStatusCode.New,
                MailId = mailId,
                LanguageCode = languageCode
            };
            return docMailText;
        }
    }
}
