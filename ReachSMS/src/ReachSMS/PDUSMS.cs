using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using PDUMessageLib;

namespace ReachSMS
{
  /// <summary>
  /// One SMS builder is reused for every send; each send overwrites the destination and the text.
  /// </summary>
  internal class PDUSMS 
  {
    private SMS PDUMessage = new SMS();

    public PDUSMS(SerialPort port)
    {
      PDUMessage.DataCodingScheme = MessageCodingSchema.DefaultAlphabet;
      PDUMessage.StatusReport = MessageStatusReport.Yes;
      PDUMessage.ValidityPeriod = MessageValidityPeriod.Maximum;
      PDUMessage.MessageReference = 0x00;
      PDUMessage.ServiceCenterNumber = GetServiceCenterNumber(port);

      ExecCommand(port, "AT+CMMS=2", 300, "Failed to set multiple message setting.");
      // Mode 0 is PDU mode, which the encoded parts sent by sendMsg require.
      ExecCommand(port, "AT+CMGF=0", 300, "Failed to set message format.");
    }

    private string GetServiceCenterNumber(SerialPort port)
    {
      string result = string.Empty;
      // Expects the number between the first and last double quote, e.g. +CSCA: "123",145 gives
      // +123. A reply without two quotes leaves the number empty, so only the plus remains.
      string resp = ExecCommand(port, "AT+CSCA?", 300, "Failed to Get ServiceCenter Number.");
      int indx1 = resp.IndexOf("\"");
      int indx2 = resp.LastIndexOf("\"");
      if (indx2 > indx1)
        result = resp.Substring(indx1 + 1, indx2 - indx1 - 1);
      if (!result.StartsWith("+"))
        result = "+" + result;
      return result;
    }

    /// <summary>
    /// Parts go out in order. An ERROR reply or a failed length command stops the remaining parts,
    /// and the failure text replaces Message.
    /// </summary>
    public bool sendMsg(SerialPort port, string PhoneNo, ref string Message)
    {
      bool isSend = false;
      try
      {
        List<MessagePart> PDUMessageParts = new List<MessagePart>();
        PDUMessage.DestinationPhoneNumber = PhoneNo;
        PDUMessage.Message = Message;
        PDUMessage.GetPDUMessage(ref PDUMessageParts);
        foreach (var part in PDUMessageParts)
        {
          string cmd = "AT+CMGS=" + part.Length;

          string resp = ExecCommand(port, cmd, 300, "Failed to Set Message Length");
          // On an exception ExecCommand returns the error text it was given, so this compares
          // against that same text; an ERROR reply fails the same way.
          if (resp.Equals("Failed to Set Message Length") || resp.Contains("ERROR"))
          {
            Message = "Failed to Set Message Length";
            return isSend;
          }
          else
          {
            // Character 26 (Ctrl-Z) ends the PDU and submits it.
            cmd = part.Message + Char.ConvertFromUtf32(26) + "\r";
            resp = ExecCommand(port, cmd, 900, "Failed to send message");
            if (resp.EndsWith("\r\nOK\r\n"))
            {
              isSend = true;
            }
            else if (resp.Contains("ERROR") || resp.Equals("Failed to send message"))
            {
              isSend = false;
              return isSend;
            }
            else if (resp.Equals("No phone connected"))
            {
              Message = "No phone connected";
              return isSend;
            }
          }
        }
        return isSend;
      }
      catch (Exception ex)
      {
        throw new Exception(ex.Message);
      }
    }

    public string ExecCommand(SerialPort port, string command, int responseTimeout, string errorMessage)
    {
      try
      {
        // Stale bytes are cleared so the reply read next belongs to this command.
        port.DiscardOutBuffer();
        port.DiscardInBuffer();
        port.Write(command + "\r");

        return ReadResponse(port, responseTimeout);
      }
      catch (Exception)
      {
        return errorMessage;
      }
    }

    /// <summary>
    /// Polls every 100 ms until OK, the "&gt; " input prompt or ERROR arrives. A timeout, or an
    /// exception, comes back as a reply holding ERROR instead of being thrown.
    /// </summary>
    public string ReadResponse(SerialPort port, int timeout)
    {
      string buffer = string.Empty;
      DateTime dt1 = DateTime.Now;
      DateTime dt2 = dt1;
      try
      {
        do
        {
          Thread.Sleep(100);
          string t = port.ReadExisting();
          buffer += t;


          // dt2 moves on 1 ms for each poll that reads nothing, so timeout counts silent polls:
          // 300 gives up after 300 of them, some 30 s.
          if (t == "")
          {
            dt2 = dt2.AddMilliseconds(1);
            if (dt2.Subtract(dt1).TotalMilliseconds > timeout)
            {
              buffer = "ERROR";
              break;
            }
          }
        } while (!buffer.EndsWith("\r\nOK\r\n") && !buffer.EndsWith("\r\n> ") && !buffer.Contains("ERROR"));
      }
      catch (Exception ex)
      {
        return "ERROR: " + ex.Message;
      }
      return buffer;
    }
  }
}
