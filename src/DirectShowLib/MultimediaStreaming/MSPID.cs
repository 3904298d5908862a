/*
 * Exposes two Guid values as static readonly fields, reachable by class name only since the
 * constructor is private.
 */
using System;


namespace DirectShowLib.MultimediaStreaming
{
  public sealed class MSPID
  {
    private MSPID() {} // Prevent instantiation

    public static readonly System.Guid PrimaryVideo = new System.Guid("a35ff56a-9fda-11d0-8fdf-00c04fd9189d");
    public static readonly System.Guid PrimaryAudio = new System.Guid("a35ff56b-9fda-11d0-8fdf-00c04fd9189d");
  };
}
