namespace Gallerex.MonsterDash.Documents
{
    /// <summary>
    /// 画面遷移ビューパラメタ
    /// </summary>
    public class TransViewParam
    {
        /// <summary>
        /// Parameter shapes for each screen-transition target. Each nested class carries only the
        /// field that its target needs.
        /// </summary>
        public TransViewParam()
        {
        }

        /// <summary>
        /// レース
        /// </summary>
        public class RaceStage
        {
            public int stageId;
        }

        /// <summary>
        /// ガチャ
        /// </summary>
        public class Gacha
        {
            public int gachaId;
        }

        /// <summary>
        /// WEBサイト
        /// </summary>
        public class WebSite
        {
            /// <summary>
            /// Stored as given; nothing here checks the URL's form.
            /// </summary>
            public string url;
        }

        /// <summary>
        /// なし
        /// </summary>
        public class None
        {
        }
    }
}
