/*
 * WCF helper service for file, mail and image work, with no state shared between its methods. Only
 * WriteFile turns a failure into a return value; the other methods let exceptions reach the
 * caller.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Net.Configuration;
using System.Net.Mail;
using System.ServiceModel.Activation;

namespace Mitenex.Business.Server
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class Utilities : IUtilities
    {
        public bool WriteFile(String saveString, String path)
        {
            // Any exception, such as a missing folder or denied access, becomes false; an existing
            // file is overwritten.
            try
            {
                File.WriteAllText(path, saveString);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public String ReadFile(String path)
        {
            // Nothing is caught, so a missing file throws to the caller.
            return File.ReadAllText(path);
        }

        // The server and the sender come from <system.net><mailSettings><smtp> in the config.
        public void SendMail(String to, String content, String subject)
        {
            var settings = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            using (var message = new MailMessage(settings.From, to, subject, content))
            using (var client = new SmtpClient())
            {
                client.Send(message);
            }
        }

        public void ResizeImg(Image Original, int newWidth, int newHeight, string pathToSave)
        {
            // The image is stretched to exactly newWidth by newHeight, so the aspect ratio is not
            // kept.
            using (var resized = new Bitmap(Original, newWidth, newHeight))
            {
                resized.Save(pathToSave);
            }
        }
    }
}
