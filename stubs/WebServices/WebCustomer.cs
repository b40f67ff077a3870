// Stands in for the web-customer server that rental.Master.WebCustomer calls through the Settings value
// webcustomer_link, e.g. http://127.0.0.1:PORT/webcustomer: customers register on the web, the program
// downloads the newest registration (action=last) and reports the local customer it became
// (action=update&id=&downid=).
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WebServices
{
    public class WebCustomer
    {
        private readonly List<Dictionary<string, string>> _Registrations = new List<Dictionary<string, string>>();

        public string Answer(Dictionary<string, string> pParameters)
        {
            string lAction, lId, lDownId;
            pParameters.TryGetValue("action", out lAction);
            pParameters.TryGetValue("id", out lId);
            pParameters.TryGetValue("downid", out lDownId);

            switch (lAction)
            {
                // A registration as the web form sends it: every parameter but action becomes a field.
                case "add":
                    var lNew = pParameters.Where(_Pair => string.Compare(_Pair.Key, "action", true) != 0)
                        .ToDictionary(_Pair => _Pair.Key, _Pair => _Pair.Value);
                    lNew["id"] = (_Registrations.Count + 1).ToString();
                    _Registrations.Add(lNew);
                    return JsonConvert.SerializeObject(lNew);

                // The newest registration not yet downloaded, as a flat JSON object of strings; empty
                // when there is none.
                case "last":
                    var lLast = _Registrations.LastOrDefault(_Item => !_Item.ContainsKey("downid"));
                    return lLast == null ? "" : JsonConvert.SerializeObject(lLast);

                case "update":
                    var lItem = _Registrations.FirstOrDefault(_Item => _Item["id"] == lId);
                    if (lItem == null) return "";
                    lItem["downid"] = lDownId ?? "";
                    return JsonConvert.SerializeObject(lItem);
            }
            return "";
        }
    }
}
