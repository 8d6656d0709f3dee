/*
 * Serves the home page and relays a contact form as email through Amazon SES. SendEmail has
 * CreateSiteEmail build a MIME message from the form fields, writes it into a memory stream, and
 * hands that stream to an SES client in the us-west-2 region as a raw message.
 */
using System.Web;
using System.Web.Mvc;
using Amazon;
using Amazon.SimpleEmail;
using Amazon.SimpleEmail.Model;
using Amazon.Runtime;
using MimeKit;
using System.IO;

namespace TorlaNia.Controllers
{
    public class HomeController : Controller
    {
        public ActionResult Index()
        {
            return View();
        }

        public void SendEmail(string name, string email, string phone, string message)
        {
            // Reads the AWS access keys from the application configuration file.
            var awsCreds = new AppConfigAWSCredentials();
            var memStream = new MemoryStream();
            var mimeMessage = CreateSiteEmail(name, email, phone, message);
            // SendRawEmail takes the message as bytes, so the whole MIME message, headers and
            // every body part, is written into the stream first.
            mimeMessage.WriteTo(memStream);
            using (var client = AWSClientFactory.CreateAmazonSimpleEmailServiceClient(awsCreds, RegionEndpoint.USWest2))
            {
                var sendRequest = new SendRawEmailRequest { RawMessage = new RawMessage { Data = memStream } };
                client.SendRawEmail(sendRequest);
                memStream.Close();
            }
        }

        static MimeMessage CreateSiteEmail(string name, string email, string phone, string message)
        {
            var mimeMessage = new MimeMessage();
            mimeMessage.From.Add(new MailboxAddress("Bluefield Labs", "contact@bluefieldlabs.example"));
            mimeMessage.To.Add(new MailboxAddress("Bluefield Labs", "contact@bluefieldlabs.example"));
            // Sender and recipient are both the site's own mailbox, so the visitor's address
            // appears only in Reply-To, and replying from the inbox reaches the visitor.
            mimeMessage.ReplyTo.Add(new MailboxAddress(name, email));
            mimeMessage.Subject = "Web Site Email from " + name;

            var builder = new BodyBuilder();
            builder.TextBody = name + " escribió:\n\n" + message + "\n\nCorreo: " + email + " | Tel: " + phone + "\n\n" + "© Bluefield Labs S.A. | info@bluefieldlabs.example | www.bluefieldlabs.example\n";
            builder.TextBody += "Todos los derechos reservados. 2016";
            // Visitor input is HTML-encoded here, while the plain-text body above uses the same
            // values as typed.
            builder.HtmlBody = "<p>" + HttpUtility.HtmlEncode(name) + " escribió:<br><br>" + HttpUtility.HtmlEncode(message) + "<br><br>Correo: " + HttpUtility.HtmlEncode(email) + " | Tel: " + HttpUtility.HtmlEncode(phone) + "</p><br><br>";
            builder.HtmlBody += "<p style='color:#1f3a4d; font-weight: bold;'>" + "© Bluefield Labs S.A. | info@bluefieldlabs.example | www.bluefieldlabs.example<br>" + "Todos los derechos reservados. 2016" +
                "</p>";
            builder.HtmlBody += "<img src='ks_logo.png' class='img-responsive' width='200' height='150'>";
            // MapPath resolves the site-relative path through the current request, so this needs a
            // live HTTP context.
            var path = System.Web.HttpContext.Current.Server.MapPath("~/ks_logo.png");
            // Adding the logo as a linked resource embeds it inline with the HTML body, next to
            // the img tag that names the file.
            builder.LinkedResources.Add(path);

            mimeMessage.Body = builder.ToMessageBody();

            return mimeMessage;
        }

    }
}
