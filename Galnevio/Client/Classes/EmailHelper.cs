/*
 * Builds System.Net.Mail messages from plain argument lists and sends them through an SmtpClient
 * created for one server. CEmailHelper sends to To recipients only. CEmail adds CC and BCC,
 * optional credentials and SSL. CEmail can also be filled through its public fields and sent with
 * SendEMail, which turns any exception into a false result. Attachments arrive as CMailAttachement
 * objects, each pairing a stream with the file name the recipient sees.
 */
using System;
using System.Net.Mail;
using System.Collections;
using System.IO;

namespace Galnevio.Client.Classes
{
    public class CEmailHelper
    {
        private SmtpClient m_oSmtpClient;

        public CEmailHelper(string smtp_server)
        {
            m_oSmtpClient = new SmtpClient(smtp_server);
        }

        /// <summary>
        /// aTo and aAttachements must be non-null lists holding only strings and CMailAttachement
        /// objects. An invalid address raises a FormatException from MailAddress, and a failed send
        /// also raises an exception. A return value of true only means that Send returned.
        /// </summary>
        public bool SendEmail(string from, ArrayList aTo, string subject, ArrayList aAttachements, string body, bool is_html)
        {
            MailMessage mailMsg = new MailMessage();

            mailMsg.From = new MailAddress(from);

            foreach (string str in aTo)
            {
                mailMsg.To.Add(new MailAddress(str));
            }

            mailMsg.Subject = subject;

            foreach (CMailAttachement str in aAttachements)
            {
                mailMsg.Attachments.Add(new Attachment(str.Stream, str.FileName));
            }

            mailMsg.Body = body;

            mailMsg.IsBodyHtml = is_html;

            m_oSmtpClient.Send(mailMsg);

            return true;
        }

    }


    /// <summary>
    /// Pairs a stream with the name it is attached under. The stream must still be readable when
    /// SmtpClient.Send runs, because SendEmail only wraps it in an Attachment.
    /// </summary>
    public class CMailAttachement
    {
        private Stream m_oStream;
        private string m_strFileName;

        public Stream Stream
        {
            get { return m_oStream; }
            set { m_oStream = value; }
        }

        public string FileName
        {
            get { return m_strFileName; }
            set { m_strFileName = value; }
        }

        public CMailAttachement(Stream stream, string fileName)
        {
            m_oStream = stream;
            m_strFileName = fileName;
        }

    }


    public class CEmail
    {
        private SmtpClient m_oSmtpClient;

        /// <summary>
        /// Message settings that SendEMail reads, so set them before calling it. Any of the lists
        /// may be left null.
        /// </summary>
        public string from;
        public ArrayList aTo;
        public ArrayList aCCTo;
        public ArrayList aBCCTo;
        public string title;
        public ArrayList aAttachements;
        public string body;
        public bool is_html;

        public CEmail(string smtp_server, string username, string password)
        {
            m_oSmtpClient = new SmtpClient(smtp_server);

            // Credentials are set only for a non-blank user name, so an empty or all-whitespace
            // name sends without authentication. username itself must not be null, because Trim is
            // called on it.
            if (username.Trim().Length > 0)
            {
                System.Net.NetworkCredential SMTPUserInfo = new System.Net.NetworkCredential(username, password);
                m_oSmtpClient.Credentials = SMTPUserInfo;
            }
        }

        /// <summary>
        /// Null recipient and attachment lists are skipped here, unlike in CEmailHelper.SendEmail.
        /// Bad addresses and failed sends still surface as exceptions.
        /// </summary>
        public bool SendEmail(string from, ArrayList aTo, ArrayList aCCTo, ArrayList aBCCTo, string subject, ArrayList aAttachements, 
            string body, bool is_html)
        {
            MailMessage mailMsg = new MailMessage();

            mailMsg.From = new MailAddress(from);

            if (aTo != null)
            {
                foreach (string str in aTo)
                {
                    mailMsg.To.Add(new MailAddress(str));
                }
            }

            if (aCCTo != null)
            {
                foreach (string str in aCCTo)
                {
                    mailMsg.CC.Add(new MailAddress(str));
                }
            }

            if (aBCCTo != null)
            {
                foreach (string str in aBCCTo)
                {
                    mailMsg.Bcc.Add(new MailAddress(str));
                }
            }

            mailMsg.Subject = subject;

            if (aAttachements != null)
            {
                foreach (CMailAttachement str in aAttachements)
                {
                    mailMsg.Attachments.Add(new Attachment(str.Stream, str.FileName));
                }
            }

            mailMsg.Body = body; 

            mailMsg.IsBodyHtml = is_html;

            // SSL is switched on at every call, just before the message goes out.
            m_oSmtpClient.EnableSsl = true;
            m_oSmtpClient.ClientCertificates.Add(new System.Security.Cryptography.X509Certificates.X509Certificate());

            m_oSmtpClient.Send(mailMsg);

            return true;
        }

        /// <summary>
        /// Calls SendEmail with the current field values. Any exception, from a malformed address
        /// to a refused connection, is swallowed and reported only as false.
        /// </summary>
        public bool SendEMail()
        {
            bool bRes = true;
            try
            {
                this.SendEmail(from, aTo, aCCTo, aBCCTo, title, aAttachements, body, is_html);
            }
            catch (Exception)
            {
                bRes = false;
            }

            return bRes;
        }
    }
}
