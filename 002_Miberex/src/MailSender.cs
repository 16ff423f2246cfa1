/*
 * Sends one HTML email through an SMTP host with an explicit user name and password. The
 * constructor stores every part of the message; SendMail builds a MailMessage, adds recipients and
 * attachments, sends it and reports the outcome as a bool, logging failures through the shared
 * logger.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Net.Mime;

namespace Miberex
{
  /// <summary>
  /// Each SendMail call builds a fresh message from the stored fields, so one instance can send
  /// more than once.
  /// </summary>
  public class MailSender
  {
    #region INSTANCE VARIABLES

    private string _from;
    private string[] _to;
    private string _subject;
    private string _bodyHtml;
    private string[] _attachmentsPath;
    private string _SmtpIP;
    private string _SmtpUsername;
    private string _SmtpPassword;
    private GlobalObject _Global;
    #endregion

    #region
    private string From
    {
      set { _from = value; }
    }

    private string[] To
    {
      set { _to = value; }
    }

    private string Subject
    {
      set { _subject = value; }
    }

    private string BodyHtml
    {
      set { _bodyHtml = value; }
    }

    private string[] AttachmentsPath
    {
      set { _attachmentsPath = value; }
    }

    private string SmtpIP
    {
      set { _SmtpIP = value; }
    }

    private string SmtpUsername
    {
      set { _SmtpUsername = value; }
    }

    private string SmtpPassword
    {
      set { _SmtpPassword = value; }
    }

    #endregion

    /// <summary>
    /// Nothing is checked here; bad addresses or attachment paths surface only when SendMail runs.
    /// </summary>
    public MailSender(string From, string[] To, string Subject, string BodyHTML,
    string SmtpIP, string SmtpUsername, string SmtpPassword, string[] AttachmentsPath)
    {
      _from = From;
      _to = To;
      _bodyHtml = BodyHTML;
      _SmtpIP = SmtpIP;
      _SmtpUsername = SmtpUsername;
      _SmtpPassword = SmtpPassword;
      _attachmentsPath = AttachmentsPath;
      _subject = Subject;
      _Global = GlobalObject.GetInstance();
    }

    public bool SendMail()
    {
      MailMessage MyMail = null;
      #region Try
      try
      {
        //Setup Mail
        MyMail = new MailMessage();
        MyMail.From = new MailAddress(this._from);
        MyMail.Subject = this._subject;
        MyMail.IsBodyHtml = true;
        MyMail.Body = this._bodyHtml;
        // Add To Users

        if (this._to == null || this._to.Length == 0)
        {
          // An empty or null recipient list returns false before anything is sent; the finally
          // block still disposes the message.
          return false;
        }
        foreach (string s in this._to)
        {
          MyMail.To.Add(s);
        }
        // Add Attachments
        if (_attachmentsPath != null && _attachmentsPath.Length > 0)
        {
          // Every attachment is labeled application/xml whatever its file type; a missing file
          // throws and makes SendMail return false.
          System.Net.Mime.ContentType ct = new System.Net.Mime.ContentType("application/xml");
          foreach (string s in _attachmentsPath)
            MyMail.Attachments.Add(new Attachment(s, ct));
        }

        // Only the host and credentials are set here; the port and other settings are the
        // SmtpClient defaults.
        SmtpClient SmtpServer = new SmtpClient();
        SmtpServer.UseDefaultCredentials = false;
        NetworkCredential userInfo = new System.Net.NetworkCredential(this._SmtpUsername, this._SmtpPassword);
        SmtpServer.Credentials = userInfo;
        SmtpServer.Host = _SmtpIP;
        SmtpServer.Send(MyMail);
        return true;
      }
      #endregion

      #region Catch
      catch (Exception ex)
      {
        // Any failure, such as an invalid address, a missing attachment or a refused login, is
        // logged and returned as false.
        _Global.logger.WriteLog(ex);
        return false;
      }
      finally
      {
        // The attachments are disposed on their own as well, since under Mono disposing the
        // message leaves their files open.
        if (MyMail != null) { MyMail.Attachments.Dispose(); MyMail.Dispose(); }
      }
      #endregion
    }
  }
}
