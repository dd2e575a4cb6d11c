// Stand-in for the PritaNo "automated UI" broadcast service (SOAP 1.1 over HTTP, namespace
// http://pritanos.net/automatedui/), which can't be had here. It answers only the operations
// StorageCollectionsLib calls (GetCustomerNumber, StartBroadcast3, StartBroadcast, Status,
// StatusForJob) on 127.0.0.1, checks the Basic credentials, records each job it is sent and
// reports job status from what it recorded.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace PritaNoStandIn
{
    public class PritaNoJob
    {
        public int Number;
        public string JobType;
        internal string TrackingID;
        public List<string> Recipients = new List<string>();
        public string Body;                                    // text jobs: the SMS body
        public List<string> Segments = new List<string>();      // voice jobs: the spoken texts
        public int[] LiveIndexes = new int[0];
        public int[] AnsIndexes = new int[0];

        internal string Status { get { return Recipients.Count > 0 ? "Finished" : "Failed"; } }
    }

    public class PritaNoService : IDisposable
    {
        const string Ns = "http://pritanos.net/automatedui/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly Encoding Iso = Encoding.GetEncoding("iso-8859-1");

        readonly HttpListener listener = new HttpListener();
        readonly string userName, password;
        readonly int customerNumber;
        public readonly List<PritaNoJob> Jobs = new List<PritaNoJob>();

        // Listens at the given endpoint address (its scheme, host and port) for one account.
        public PritaNoService(string address, string userName, string password, int customerNumber)
        {
            this.userName = userName;
            this.password = password;
            this.customerNumber = customerNumber;
            var uri = new Uri(address);
            listener.Prefixes.Add(uri.GetLeftPart(UriPartial.Authority) + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }

        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception ex) { Fault(ctx, ex.Message); }
            }
        }

        void Handle(HttpListenerContext ctx)
        {
            if (ctx.Request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(userName + ":" + password)))
            {
                ctx.Response.AddHeader("WWW-Authenticate", "Basic realm=\"PritaNo\"");
                ctx.Response.StatusCode = 401;
                ctx.Response.Close();
                return;
            }
            var doc = new XmlDocument();
            doc.Load(ctx.Request.InputStream);
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("s", SoapNs);
            ns.AddNamespace("p", Ns);
            var op = (XmlElement)doc.SelectSingleNode("/s:Envelope/s:Body/p:*", ns);
            string name = op == null ? "" : op.LocalName;
            switch (name)
            {
                case "GetCustomerNumber":
                    Reply(ctx, name, w => w.WriteElementString(name + "Result", Ns, customerNumber.ToString()));
                    break;
                case "StartBroadcast3":
                case "StartBroadcast":
                    int outcome = Record((XmlElement)op.SelectSingleNode("p:b", ns), ns);
                    Reply(ctx, name, w =>
                    {
                        w.WriteStartElement(name + "Result", Ns);
                        w.WriteElementString("outcome", Ns, outcome.ToString());
                        w.WriteStartElement("messages", Ns);
                        if (outcome == 0)
                            w.WriteElementString("string", Ns, "The job has no recipients.");
                        w.WriteEndElement();
                        w.WriteEndElement();
                    });
                    break;
                case "Status":
                    Reply(ctx, name, w => WriteJobs(w, name + "Result", j => true));
                    break;
                case "StatusForJob":
                    string number = op.SelectSingleNode("p:JobNumber", ns)?.InnerText;
                    string type = op.SelectSingleNode("p:JobType", ns)?.InnerText;
                    Reply(ctx, name, w => WriteJobs(w, name + "Result", j => "JOB" + j.Number == number && j.JobType == type));
                    break;
                default:
                    Fault(ctx, "Unknown operation " + name);
                    break;
            }
        }

        // Records a Broadcast3 (SMS body) or Broadcast4 (voice segments) and returns its job
        // number, or 0 when it has no recipients.
        int Record(XmlElement b, XmlNamespaceManager ns)
        {
            var job = new PritaNoJob
            {
                JobType = b.SelectSingleNode("p:jobType", ns)?.InnerText,
                TrackingID = b.SelectSingleNode("p:trackingID", ns)?.InnerText,
            };
            foreach (XmlNode list in b.SelectNodes("p:lists/p:FileReference/p:contents", ns))
                job.Recipients.AddRange(Text(list).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries));
            var body = b.SelectSingleNode("p:smsBody/p:contents", ns);
            if (body != null)
                job.Body = Text(body);
            foreach (XmlNode seg in b.SelectNodes("p:MessageSegments/p:FileReference2/p:contents", ns))
                job.Segments.Add(Text(seg));
            job.LiveIndexes = b.SelectNodes("p:VoiceFileLiveIndexes/p:int", ns).Cast<XmlNode>().Select(n => int.Parse(n.InnerText)).ToArray();
            job.AnsIndexes = b.SelectNodes("p:VoiceFileAnsIndexes/p:int", ns).Cast<XmlNode>().Select(n => int.Parse(n.InnerText)).ToArray();
            if (job.Recipients.Count == 0)
                return 0;
            lock (Jobs)
            {
                job.Number = Jobs.Count + 1;
                Jobs.Add(job);
            }
            return job.Number;
        }

        static string Text(XmlNode contents)
        {
            return Iso.GetString(Convert.FromBase64String(contents.InnerText));
        }

        // The Jobs member is a DataTable, written the way XmlSerializer writes one (schema and diffgram).
        [XmlType(Namespace = Ns)]
        public class JobData
        {
            public DataTable Jobs;
        }

        void WriteJobs(XmlWriter w, string element, Func<PritaNoJob, bool> which)
        {
            var table = new DataTable("Jobs");
            table.Columns.Add("JobNumber");
            table.Columns.Add("JobType");
            table.Columns.Add("TrackingID");
            table.Columns.Add("Recipients", typeof(int));
            table.Columns.Add("Status");
            lock (Jobs)
                foreach (var j in Jobs.Where(which))
                    table.Rows.Add("JOB" + j.Number, j.JobType, j.TrackingID, j.Recipients.Count, j.Status);
            new XmlSerializer(typeof(JobData), new XmlRootAttribute(element) { Namespace = Ns }).Serialize(w, new JobData { Jobs = table });
        }

        static void Fault(HttpListenerContext ctx, string message)
        {
            Reply(ctx, null, w =>
            {
                w.WriteStartElement("Fault", SoapNs);
                w.WriteElementString("faultcode", "soap:Server");
                w.WriteElementString("faultstring", message);
                w.WriteEndElement();
            });
        }

        // Writes a SOAP 1.1 envelope: an operation's result inside <operation>Response, or a fault
        // (operation null, HTTP 500).
        static void Reply(HttpListenerContext ctx, string operation, Action<XmlWriter> content)
        {
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteStartElement("Body", SoapNs);
                if (operation != null)
                    w.WriteStartElement(operation + "Response", Ns);
                content(w);
                if (operation != null)
                    w.WriteEndElement();
                w.WriteEndElement();
                w.WriteEndElement();
            }
            ctx.Response.StatusCode = operation != null ? 200 : 500;
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            ctx.Response.ContentLength64 = ms.Length;
            ctx.Response.OutputStream.Write(ms.ToArray(), 0, (int)ms.Length);
            ctx.Response.Close();
        }
    }
}
