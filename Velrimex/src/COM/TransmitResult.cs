/*
 * Represents the outcome of a transmission as one of six fixed statuses, optionally tied to the
 * Command that was sent last. The public static instances carry no command, while code in the same
 * assembly can attach one through the internal constructor. The == operator looks only at the
 * status, so any result can be tested against the static instances. CheckAndNotify relies on this
 * and shows an error box with FormatMessage's text for anything that is not OK.
 */
using System;
using Velrimex.Message;

namespace Velrimex.COM
{
    public class TransmitResult
    {
        // 定義
        internal enum Enumerator
        {
            OK,
            Error,
            Cancel,
            RetryOver,
            Timeout,
            NoResponse,
        }

        #region コンストラクタ
        /// <summary>
        /// last may be null, as it is for every static instance below.
        /// </summary>
        internal TransmitResult(Enumerator result, Command last)
        {
            LastCommand = last;
            Body = result;
        }

        private TransmitResult(Enumerator result)
            : this(result, null)
        {
        }
        #endregion

        #region 対外的に取得できるステータス群
        public static readonly TransmitResult OK = new TransmitResult(Enumerator.OK);
        public static readonly TransmitResult Error = new TransmitResult(Enumerator.Error);
        public static readonly TransmitResult Cancel = new TransmitResult(Enumerator.Cancel);
        public static readonly TransmitResult RetryOver = new TransmitResult(Enumerator.RetryOver);
        public static readonly TransmitResult Timeout = new TransmitResult(Enumerator.Timeout);
        public static readonly TransmitResult NoResponse = new TransmitResult(Enumerator.NoResponse);
        #endregion

        /// <summary>
        /// 実体
        /// </summary>
        private Enumerator Body
        {
            get;
            set;
        }

        /// <summary>
        /// TransmitCommander 側で通信を行った最後の一つのコマンドに対して返答を得たのちに結果を評価的に与えるために
        /// </summary>
        public Command LastCommand
        {
            get;
            private set;
        }

        #region 等価、不等価
        public override bool Equals(System.Object obj)
        {
            TransmitResult r = obj as TransmitResult;

            if ((object)r == null)
            {
                return false;
            }

            // Equals also requires LastCommand to compare equal, so two OK results for different
            // commands are not Equal, although == below treats them as equal.
            return this.LastCommand == r.LastCommand && this.Body == r.Body;
        }

        public override int GetHashCode()
        {
            // Hashes on the status alone, so results that are Equal, and therefore share a status,
            // get the same hash.
            return (int)this.Body;
        }

        public static bool operator ==(TransmitResult lhs, TransmitResult rhs)
        {
            // Compares status only: a result built from Enumerator.OK with any command ==
            // TransmitResult.OK is true.
            return lhs.Body == rhs.Body;
        }

        public static bool operator !=(TransmitResult lhs, TransmitResult rhs)
        {
            return !(lhs.Body == rhs.Body);
        }
        #endregion

        #region メッセージ化
        /// <summary>
        /// 通信結果をメッセージ文字列にする
        /// </summary>
        public static string FormatMessage(TransmitResult r)
        {
            switch (r.Body)
            {
                case Enumerator.OK: return "正常に終了しました。";
                case Enumerator.Error: return "エラーが発生しました。";
                case Enumerator.Cancel: return "キャンセルしました。";
                case Enumerator.RetryOver: return "リトライ回数の上限に達しました。";
                case Enumerator.Timeout: return "タイムアウトが発生しました。";
                case Enumerator.NoResponse: return "応答がありません。";
            }
            // Reached only when Body holds a value outside the six named members.
            throw new ArgumentException("Not registered member.");
        }
        #endregion

        /// <summary>
        /// 通信結果を確認し、失敗していればユーザーに通知する
        /// </summary>
        public static bool CheckAndNotify(TransmitResult result)
        {
            if (result == TransmitResult.OK)
            {
                return true;
            }
            // For the static instances LastCommand is null, and concatenation then puts nothing
            // between the line break and the failure note.
            ErrorMessageBox.Show(
                TransmitResult.FormatMessage(result) + "\r\n" + result.LastCommand + " の送受信に失敗しました。");
            return false;
        }

    }
}
