using System;
using System.Configuration;
using System.Linq;
using System.ServiceModel.Configuration;
using PritaNoStandIn;
using StorageCollectionsLib;

namespace Examples
{
    // 015: texts a message to the numbers given through the PritaNo stand-in started at the
    // configured PritaNo.ServiceSoap endpoint, then prints the job number and its status.
    static class Example015
    {
        public static int Run(string[] args)
        {
            var client = (ClientSection)ConfigurationManager.GetSection("system.serviceModel/client");
            var endpoint = client.Endpoints.Cast<ChannelEndpointElement>().First(e => e.Contract == "PritaNo.ServiceSoap");
            using (new PritaNoService(endpoint.Address.ToString(), "example", "example-password", 1015))
            {
                var sc = new StorageCollectionsClass("example", "example-password");
                int job = sc.TextAlert(args.Skip(1).ToArray(), args[0]);
                Console.WriteLine("Job: {0}\nStatus: {1}", job, sc.GetJobDetails(job, StorageCollectionsClass.EnumJobType.Text));
                return job > 0 ? 0 : 1;
            }
        }
    }
}
