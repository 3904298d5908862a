/*
 * Groups fixed identifiers as static fields across several classes, so callers read them by class
 * name without creating instances; the public constructors build objects that hold no state. Each
 * value is parsed from a literal string when its class is first touched, and a malformed string
 * would surface there as a TypeInitializationException. NotificationEventArgs carries a single
 * message string to event handlers.
 */
using System;

namespace zaltania.todvrms.lib
{
  public class MC
  {

    public MC()
    {
    }

    public static readonly System.Guid BDADecrypt = new System.Guid("C4C4C4F2-0049-4E2B-98FB-9537F6CE516D");
    /// <summary>
    /// The verbatim literal keeps the backslash as written; being const, its value is copied into
    /// each compiled caller, so changing it needs those callers rebuilt.
    /// </summary>
    public const string PBDADecrypt = @"@device:sw:{4A56AF32-C21F-11DB-96FA-005056C00008}\PBDA DTFilter";
    
    /// <summary>
    /// Shares its name with MPC.VideoDecoder but holds a different value, so references must be
    /// qualified by class.
    /// </summary>
    public static readonly System.Guid VideoDecoder = new System.Guid("{212690FB-83E5-4526-8FD7-74478B7939CD}");

    public static readonly System.Guid BDAEncryptFormat = new System.Guid("c4c4c4d1-0049-4e2b-98fb-9537f6ce516d");
    public static readonly System.Guid PBDAEncryptFormat = new System.Guid("6739b36f-1d5f-4ac2-8192-28bb0e73d16a");

    public static readonly System.Guid SBESource = new System.Guid("C9F5FE02-F851-4EB5-99EE-AD602AF1E619");
  }

  public class Haali
  {
    public Haali()
    {
    }
    /// <summary>
    /// Static but not readonly, so any assignment replaces the value that every later reader in the
    /// process sees.
    /// </summary>
    public static System.Guid Muxer = new System.Guid("A28F324B-DDC5-4999-AA25-D3A7E25EF7A8");
    /// <summary>
    /// Braces and letter case do not change the result; the Guid constructor accepts both forms.
    /// </summary>
    public static System.Guid Source = new System.Guid("{55DA30FC-F16B-49FC-BAA5-AE59FC65F82D}");
    public static System.Guid Splitter = new System.Guid("{564FD788-86C9-4444-971E-CC4A243DA150}");
    public static System.Guid SimpleSplitter = new System.Guid("{8F43B7D9-9D6B-4F48-BE18-4D787C795EEA}");
  }

  public class ArcSoft
{
    public ArcSoft()
    {
    }

    public static readonly System.Guid DeMuxer = new System.Guid("{D5F9370B-E232-464F-BE29-A885B1249190}");
  }

  public class MPC
  {
    public MPC()
    {
    }

    public static readonly System.Guid SRTSource = new System.Guid("{87864E0F-7073-4E39-B802-143DE0ED4964}");
    public static readonly System.Guid AudioDecoder = new System.Guid("{E82D9138-BA00-43FD-BCF1-A69424DE5426}");
    public static readonly System.Guid VideoDecoder = new System.Guid("{546DB2BD-D0BB-4D78-8512-D2A685BF3B25}");
    public static readonly System.Guid MpegSplitter = new System.Guid("{DC257063-045F-4BE2-BD5B-E12279C464F0}");
    public static readonly System.Guid MpegSource = new System.Guid("{1365BE7A-C86A-473C-9A41-C0A6E82C9FA3}");

    public static readonly System.Guid MkvSource = new System.Guid("{0A68C3B5-9164-4A54-AFAF-995B2FF0E0D4}");
    public static readonly System.Guid MkvZaltaniaSource = new System.Guid("{6CB83850-165D-4273-B7CC-3A8CCE47EA6B}");

    public static readonly System.Guid ZaltaniaWavAC3 = new System.Guid("E9D7971C-C54F-4D06-8E43-662BAFAA16DD");
    public static readonly System.Guid MpegZaltaniaSource = new System.Guid("29050434-9931-4FA7-BA2A-DA7046B0F130");
  }

  public class Custom
  {
    public Custom()
    {
    }
    
    public static readonly System.Guid AttributeEnable = new System.Guid("DFB86197-7BF0-4503-9F28-F3C81DD73CB7");

    public static readonly System.Guid DSCutter = new System.Guid("{1A21958D-8E93-45DE-92DA-DD9544297B41}");

    public static readonly System.Guid AVC1toH264 = new System.Guid("{AF085807-2242-44f3-85C1-6B31F9F47F04}");
  }

  public class NotificationEventArgs : EventArgs
    {
      public string Message
      {
          get
          {
              return m_message;
          }
      }

      /// <summary>
      /// The message is stored as passed, null included, and cannot change afterwards because
      /// Message has no setter.
      /// </summary>
      public NotificationEventArgs(string message)
      {
          m_message = message;
      }

      private string m_message;
    }
}
