/*
 * Holds the state shared by the window's tick and selection handlers in static fields behind plain
 * get/set properties, plus the base path that a file number and ".wav" are appended to.
 */
namespace RushHour
{    
    //--------------------------------------------------------------------
    // グローバル変数定義クラス
    //--------------------------------------------------------------------    
    public static class GV //グローバル変数定義宣言
    {
        //--------------------------------------------------------------------
        //グローバル変数定数
        //--------------------------------------------------------------------
        public const string Gfpath = "hwaves\\hwave";

        //--------------------------------------------------------------------
        //グローバル変数ヘルパー
        //--------------------------------------------------------------------
        private static int _wavFileNo;
        private static int _timeFlg;
        private static int _playFlg;        
        public static int WavFileNo
        {
            get { return _wavFileNo; }
            set { _wavFileNo = value; }
        }

        /// <summary>
        /// 1 means timer mode and 2 loop mode, as set by MainWindow; all fields stay 0 until the
        /// window's constructor assigns them.
        /// </summary>
        public static int TFlg
        {
            get { return _timeFlg; }
            set { _timeFlg = value; }
        }

        public static int SFlg
        {
            get { return _playFlg; }
            set { _playFlg = value; }
        }
    }
}
