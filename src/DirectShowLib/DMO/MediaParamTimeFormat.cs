/*
 * Holds three Guid values in static readonly fields, read by class name only because the private
 * constructor blocks instances.
 */
using System;


namespace DirectShowLib.DMO
{
  public sealed class MediaParamTimeFormat
  {
    private MediaParamTimeFormat() {} // Prevent instantiation

    public static readonly Guid Reference = new Guid("93ad712b-daa0-4ffe-bc81-b0ce500fcdd9");
    public static readonly Guid Music = new Guid("0574c49d-5b04-4b15-a542-ae282030117b");
    public static readonly Guid Samples = new Guid("a8593d05-0c43-4984-9a63-97af9e02c4c0");
  }
}
