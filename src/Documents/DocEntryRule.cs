/*
 * Holds one entry rule for editing: an id, a player sub-rank range and a rarity range (each bound
 * kept as a code), and a free-text memo. Every property setter raises the inherited modified flag.
 * DataEntryRule turns the current values into a new data row with the codes as integers, and
 * Create, Clone and Copy produce or fill instances. Ordering and ToString depend on the id alone.
 * A shared INVALID instance with id -1 is built once, when the type is first used.
 */
using System;
using Gallerex.MonsterDash.Codes;
using Gallerex.MonsterDash.Data;
using Gallerex.Sdk.Codes;
using Gallerex.Sdk.Documents;
using Gallerex.Sdk.Util;
using Gallerex.Sdk;
using System.Xml.Serialization;

namespace Gallerex.MonsterDash.Documents
{
	public class DocEntryRule : DocBase , ICloneable, IComparable
    {
        public static DocEntryRule INVALID;

        /// <summary>
        /// Starts at -1 and the unset codes (NotMatched, Invalid) until set, so a new instance is invalid.
        /// </summary>
        private int entryRuleId = -1;

    	private PlayerSubRankCode minPlayerSubRankCode = PlayerSubRankCode.NotMatched;
    	private PlayerSubRankCode maxPlayerSubRankCode = PlayerSubRankCode.NotMatched;
    	private RareCode minRareCode = RareCode.Invalid;
    	private RareCode maxRareCode = RareCode.Invalid;
    	private string memo = "";

    	[XmlIgnore]
    	public override int Id
    	{
		    get
		    {
		        return EntryRuleId;
		    }
    	}

    	[XmlIgnore]
    	public DataEntryRule DataEntryRule
    	{
    		get
    		{
    			// A fresh row is built on every read, so changes to the returned object never
    			// reach this document; Memo has no column here and is not carried over.
    			DataEntryRule dataEntryRule = new DataEntryRule()
    				                                                               {
                                                                                       entry_rule_id = EntryRuleId,
    						                                                           min_player_sub_rank = (int)MinPlayerSubRankCode,
    						                                                           max_player_sub_rank = (int)MaxPlayerSubRankCode,
    						                                                           min_rare = (int)MinRareCode,
    						                                                           max_rare = (int)MaxRareCode
    					                                                           };
    			return dataEntryRule;
    		}
    	}


    	/**
         * 登場ルールID
         */
        public int EntryRuleId
        {
            get { return entryRuleId; }
            // Every setter marks the document changed, even when the new value equals the old one.
            set { entryRuleId = value; modified = true; }
        }

    	/**
         * 下限プレイヤーランク
         */
        public PlayerSubRankCode MinPlayerSubRankCode
        {
            get { return minPlayerSubRankCode; }
            set { minPlayerSubRankCode = value; modified = true; }
        }

    	/**
         * 上限プレイヤーランク
         */
        public PlayerSubRankCode MaxPlayerSubRankCode
        {
            get { return maxPlayerSubRankCode; }
            set { maxPlayerSubRankCode = value; modified = true; }
        }

    	/**
         * 下限レア度
         */
        public RareCode MinRareCode
        {
            get { return minRareCode; }
            set { minRareCode = value; modified = true; }
        }

    	/**
         * 上限レア度
         */
        public RareCode MaxRareCode
        {
            get { return maxRareCode; }
            set { maxRareCode = value; modified = true; }
        }

    	/**
         * 備考
         */
        public string Memo
        {
            get { return memo; }
            set { memo = value; modified = true; }
        }

    	[XmlIgnore]
    	public bool IsValid
    	{
    		// Validity rests on the id alone; the sub-rank range, rarity range and memo play no
    		// part.
    		get { return Validator.isValidId(EntryRuleId); }
    	}

        static DocEntryRule()
        {
            INVALID = new DocEntryRule();
            // The first instance is replaced at once by this one; setting EntryRuleId through the
            // property also sets the placeholder's modified flag.
            DocEntryRule invalidDocEntryRule = new DocEntryRule()
            {
                EntryRuleId = -1
            };
            INVALID = invalidDocEntryRule;
        }

    	public int CompareTo(object obj)
    	{
    		var other = obj as DocEntryRule;
    		// obj must be a DocEntryRule: for any other type or for null, the as-cast gives null
    		// and reading its id throws.
    		return EntryRuleId.CompareTo(other.EntryRuleId);
    	}

    	public object Clone()
    	{
    		var dst = new DocEntryRule();
    		return Copy(this, dst);
    	}

    	public DocEntryRule Copy(DocEntryRule docEntryRule)
    	{
    		// Copies the argument into this instance (the argument is the source and this is the
    		// target), then returns this.
    		return Copy(docEntryRule, this);
    	}

        public static DocEntryRule Copy(DocEntryRule src, DocEntryRule dst)
        {
            return Sdk.Util.Util.Copy(src, dst);
        }

        public override string ToString()
        {
            if (IsValid)
            {
                // D4 pads to at least four digits: id 7 gives "0007", while id 12345 stays
                // "12345".
                return string.Format("{0:D4}", EntryRuleId);
            }
            else
            {
                return "--------";
            }
        }

        /**
         * 登場ルールを生成します.
         * @param   entryRuleId          登場ルールID
         * @return  登場ルール
         */
        public static DocEntryRule Create( int entryRuleId )
        {
            DocEntryRule docEntryRule = new DocEntryRule()
            {
                DataStatusCode = DataStatusCode.New,
                EntryRuleId = entryRuleId
            };
            return docEntryRule;
        }

    }
}
