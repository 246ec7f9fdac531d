/*
 * Shows a digital clock and plays WAV files in two modes, driven by a 300 ms DispatcherTimer and a
 * combo box. In timer mode the tick handler plays the chosen file at the start of each quarter
 * hour. In loop mode the selection handler starts it looping at once. Both paths share the flags
 * in GV and go through PlaySound and StopSound, which keep at most one SoundPlayer alive.
 */
using System;
using System.Windows.Threading;
using System.Media;
using System.Windows;

namespace RushHour
{
    /// <summary>
    /// MainWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class MainWindow : Window
    {
        private DispatcherTimer timer;//タイマー用Disp変数
        private SoundPlayer player;//タイマー用プレイヤー変数

        public MainWindow() //アプリ開始
        {

            InitializeComponent();//プロパティ初期化
            
            this.timer = this.CreateTimer();//タイマー処理セットアップ
            this.timer.Start();//タイマー開始

            // The flags are set after Start, but the first Tick runs on this UI thread only after
            // the constructor returns, so it already sees timer mode armed with file 0.
            GV.WavFileNo = 0;
            GV.SFlg = 1;
            GV.TFlg = 1;
        }
        
        private DispatcherTimer CreateTimer() //タイマー処理
        {   
            String tm;
            String fn;
            var result = new DispatcherTimer(DispatcherPriority.SystemIdle)
            {
                Interval = TimeSpan.FromMilliseconds(300),
            };

            //0.3s毎に実行
            result.Tick += (sender, e) =>
            {
                    //デジタル時計処理
                this.TextBlock.Text = tm = DateTime.Now.ToString("HH:mm:ss");
                // Minute and second are cut from the HH:mm:ss text, e.g. 12:30:07 gives 30 and 7.
                int trigm = Convert.ToInt16(tm.Substring(3, 2));
                int trigs = Convert.ToInt16(tm.Substring(6, 2));
                if (GV.TFlg == 1) 
                {
                    // The window is seconds 0 to 15 of minutes 0, 15, 30 and 45; SFlg stops later
                    // ticks from restarting the sound, and second 15 stops it and resets SFlg for
                    // the next window.
                    if ((trigm % 15 == 0) && (trigs <= 15))
                    {
                        fn = GV.Gfpath + GV.WavFileNo + ".wav";
                        if (GV.SFlg == 1)
                        {
                            this.PlaySound(fn);
                            GV.SFlg = 0;
                        }
                        if (trigs == 15)
                        {
                            this.StopSound();
                            GV.SFlg = 1;
                        }
                    }
                }
                if (GV.TFlg != 1) 
                {
                    WavText.Text = WavNo.SelectionBoxItem.ToString() + ", ";
                }
                WavType.Text = (GV.TFlg == 1) ? "Timer" : "Loop";
            };
            return result;
        }
        void PlaySound(string waveFile)
        {
            if (player != null)
            {
                this.StopSound();
            }
            this.player = new SoundPlayer(waveFile);

            //もしかしてBackGroundSound(背景/BGM)            
            if (GV.SFlg == 1 || GV.TFlg == 2) 
            {
                // A new player only starts looping in loop mode or while SFlg is still 1;
                // otherwise it stays silent.
                this.player.PlayLooping();
            }
        }
        void StopSound()
        {
            if (this.player != null)
            {
                this.player.Stop();
                this.player.Dispose();
                this.player = null;
            }
        }

        private void Wav_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.player != null)
            {
                this.StopSound();
            }

            // choice No.
            if (WavNo.SelectedIndex == 0)// 0選択時タイマー処理
            {
                // WavFileNo keeps its last value, so timer mode plays the file last chosen in loop
                // mode, or file 0.
                GV.TFlg = 1;
                GV.SFlg = 1;
            }
            else //ループ再生処理
            {
                GV.TFlg = 2;
                //Wavファイル名連結
                GV.WavFileNo = WavNo.SelectedIndex - 1;//コンボボックス選択値
                var fn = GV.Gfpath + GV.WavFileNo + ".wav";

                // wave file play!!
                this.PlaySound(fn);
            }
        }
    }
}
