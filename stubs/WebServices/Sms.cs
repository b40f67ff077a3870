// Stands in for the SMS gateway that rental.SMS.SendSMS calls through the Settings value sms_link, e.g.
// http://127.0.0.1:PORT/sms?tel={tel}&msg={msg}. The program counts any non-empty answer as sent and
// stores the answer in Reminder.rem_result.
using System;
using System.Collections.Generic;
using System.Text;

namespace WebServices
{
    public class Sms
    {
        private readonly List<string> _Messages = new List<string>();

        /// <summary>
        /// With tel: keeps the message ("{s}", the program's stand-in for a space, turned back into one) and
        /// answers "ok" and its number. Without tel: answers every message kept, one a line:
        /// number, tel and text separated by tabs.
        /// </summary>
        public string Send(Dictionary<string, string> pParameters)
        {
            string lTel, lMessage;
            pParameters.TryGetValue("tel", out lTel);
            pParameters.TryGetValue("msg", out lMessage);

            if (string.IsNullOrEmpty(lTel))
            {
                var lList = new StringBuilder();
                for (int i = 0; i < _Messages.Count; i++) lList.AppendLine(_Messages[i]);
                return lList.ToString();
            }

            _Messages.Add(string.Format("{0}\t{1}\t{2}", _Messages.Count + 1, lTel, (lMessage ?? "").Replace("{s}", " ")));
            return "ok " + _Messages.Count;
        }
    }
}
