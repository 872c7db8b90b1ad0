using System;
using System.Diagnostics;
using System.Deployment.Application;
using System.Threading;
using System.Web;

namespace ProtocolHandler
{
    class Handler
    {
        static void Main(string[] args)
        {
            try
            {
                
                Console.WriteLine("Sleep Start");
                Thread.Sleep(30000);
                Console.WriteLine("Sleep End");
                Handler h = new Handler();
                h.InvokeTargetApplication(h.GetQueryStringArgument());
               
            }
            catch (Exception e)
            {
                
            }
        }
        
        public void InvokeTargetApplication(string queryString)
        {
            String instanceType = null;
            
            
            Console.WriteLine(queryString);
            Console.ReadKey();
            try
            {
                instanceType = HttpUtility.ParseQueryString(queryString)["instanceType"];
                if (instanceType == "Trg1")
                {
                    Process.Start(@"C:\TargetApplication1.exe", queryString);
                }
                
               
            }
            catch (Exception e)
            {
                
            }
        }


        public string GetQueryStringArgument()
        {
            String queryStringParameter = null; ;

            try
            {
                if (ApplicationDeployment.CurrentDeployment.ActivationUri != null)
                    if (ApplicationDeployment.IsNetworkDeployed)
                    {
                        string queryString = ApplicationDeployment.CurrentDeployment.ActivationUri.Query;


                        Console.WriteLine("->QueryString:"+queryString);
                        if (!string.IsNullOrEmpty(queryString) && queryString.StartsWith("?"))
                        {
                            queryStringParameter = queryString.Substring(1);

                           Console.WriteLine("->QueryStringParameter:"+queryStringParameter);

                        }
                    }
            }
            catch (Exception e)
            {
                
            }

            return queryStringParameter;
        }
    }
}
