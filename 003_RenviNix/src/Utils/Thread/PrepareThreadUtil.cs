using System;
using System.Threading;

namespace RenviNix.Utils.Thread
{
    /// <summary>
    /// スレッドを並行起動したいが、実行順番に順序を持たせたいので、
    /// 続けて他のスレッド起動する運びになるので作ったユーティリティー。
    /// 実行順番も駆使してスレッドで動かす処理のことなど気にする必要はなくなります。
    /// </summary>
    public class PrepareThreadUtil : IDisposable
    {
        private System.Threading.Thread myThread_;
        /// <summary>
        /// スレッドの準備を行い、実際に処理は、スレッドスタート発生まで待ちます。
        /// </summary>
        /// <param name="threadName">スレッド名</param>
        /// <param name="action">スレッド内で実行するActionクラス</param>
        public void prepare(string threadName, Action action)
        {
            // The action runs only once threadStart is called; prepare again before that and the
            // earlier thread is dropped without running.
            myThread_ = new System.Threading.Thread(new ThreadStart(action));
            myThread_.Name = threadName;
            // Background, so a still-running action does not keep the process alive at exit.
            myThread_.IsBackground = true;
            // STA, so that the action may show a WPF dialog such as SaveFileDialog.
            myThread_.SetApartmentState(ApartmentState.STA);
        }
        /// <summary>
        /// それぞれのスレッドが並行して動きます。
        /// </summary>
        public void threadStart()
        {
            // Throws if prepare was never called; a Thread object can be started only once.
            myThread_.Start();
        }
        void IDisposable.Dispose()
        {
            // Only drops the reference; a thread already started keeps running.
            myThread_ = null;
        }
    }
}
