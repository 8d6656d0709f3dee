// Stand-in for the AWS SES client: SendRawEmail writes the raw message as a new .eml file into the folder SES_OUTBOX (else the temp folder).
using System;
using System.IO;
using Amazon.Runtime;
using Amazon.SimpleEmail;
using Amazon.SimpleEmail.Model;

namespace Amazon
{
    public static class AWSClientFactory
    {
        public static AmazonSimpleEmailServiceClient CreateAmazonSimpleEmailServiceClient(AWSCredentials credentials, RegionEndpoint region)
        {
            return new AmazonSimpleEmailServiceClient();
        }
    }
}

namespace Amazon.SimpleEmail
{
    public class AmazonSimpleEmailServiceClient : IDisposable
    {
        public void SendRawEmail(SendRawEmailRequest request)
        {
            var outbox = Environment.GetEnvironmentVariable("SES_OUTBOX") ?? Path.GetTempPath();
            File.WriteAllBytes(Path.Combine(outbox, Guid.NewGuid() + ".eml"), request.RawMessage.Data.ToArray());
        }

        public void Dispose()
        {
        }
    }
}

namespace Amazon.SimpleEmail.Model
{
    public class SendRawEmailRequest
    {
        public RawMessage RawMessage { get; set; }
    }

    public class RawMessage
    {
        public MemoryStream Data { get; set; }
    }
}
