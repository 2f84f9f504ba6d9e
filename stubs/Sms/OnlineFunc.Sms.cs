// Stand-in for the SMS gateway: a message is appended, with its number, to Outbox/sms.txt beside the program.
using System;
using System.IO;
using System.Threading.Tasks;

namespace Liabrary
{
    public static partial class OnlineFunc
    {
        /// <summary>Stand-in for the SMS gateway: appends the number and the text to Outbox/sms.txt.</summary>
        public static Task SendSMS(string msg, string mobileNo, string s3, int partyId, string entry, string code, int docId, string addOrEdit, string template, string s10)
        {
            Directory.CreateDirectory(frmeMailStatus.Outbox);
            File.AppendAllText(Path.Combine(frmeMailStatus.Outbox, "sms.txt"), mobileNo + "\t" + entry + "/" + code + "/" + docId + "\t" + addOrEdit + "\t" + msg + Environment.NewLine);
            return Task.CompletedTask;
        }
    }
}
