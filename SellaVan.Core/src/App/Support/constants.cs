/*
 * Builds fourteen string keys, each made by putting "&" before a lowercase name, and makes them
 * public through the read-only properties of Constants. DefaultPropertyKeys holds the values in
 * static readonly fields that its static constructor fills. Each Constants getter returns the
 * matching field, so callers get the same string instance every time. The static constructor runs
 * before any of those fields is first read, so no getter can return a key that has not been set
 * yet. Constants carries F# mapping attributes, which let F# code see it as a module and its
 * properties as module values.
 */
using Microsoft.FSharp.Core;
using System.Diagnostics;

namespace App.Support
{
  /// <summary>
  /// Holds the key values in internal fields, which Constants makes public one by one as
  /// properties.
  /// </summary>
  internal static class DefaultPropertyKeys
  {
    /// <summary>
    /// DebuggerBrowsable Never keeps each field out of debugger variable windows and has no effect
    /// on run-time behaviour.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string DrawingPrefixKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string LineColorKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string LineWidthKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string ArrowStartKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string ArrowEndKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string DashKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string DotSepKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string FillColorKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string FontNameKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string FontSizeKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string FontStyleKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string LineStyleKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string ArrowStartScaleKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal readonly static string ArrowEndScaleKey;
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    internal static int ReservedCount;
    /// <summary>
    /// Runs once, before the first read of any static member here, so every key is set by the time
    /// a Constants getter returns it.
    /// </summary>
    static DefaultPropertyKeys()
    {
      // Every key starts with "&". This one alone ends in "_", giving "&drawing_", while the rest
      // are a single word such as "&linecolor".
      DrawingPrefixKey = string.Concat("&", "drawing_");
      LineColorKey = string.Concat("&", "linecolor");
      LineWidthKey = string.Concat("&", "linewidth");
      ArrowStartKey = string.Concat("&", "arrowstart");
      ArrowEndKey = string.Concat("&", "arrowend");
      DashKey = string.Concat("&", "dash");
      DotSepKey = string.Concat("&", "dotsep");
      FillColorKey = string.Concat("&", "fillcolor");
      FontNameKey = string.Concat("&", "fontname");
      FontSizeKey = string.Concat("&", "fontsize");
      FontStyleKey = string.Concat("&", "fontstyle");
      LineStyleKey = string.Concat("&", "linestyle");
      // "&arrowstartscale" starts with the same characters as "&arrowstart" but never equals it,
      // so only an exact comparison tells the two keys apart.
      ArrowStartScaleKey = string.Concat("&", "arrowstartscale");
      ArrowEndScaleKey = string.Concat("&", "arrowendscale");
    }
  }
}

namespace SellaVan.Core.Common
{
  using App.Support;
  using Microsoft.FSharp.Core;

  /// <summary>
  /// The Module mapping marks Constants as an F# module, and the Value mapping on each property
  /// lets F# code read it as a plain value.
  /// </summary>
  [CompilationMappingAttribute(SourceConstructFlags.Module)]
  public static class Constants
  {
    /// <summary>
    /// Like every getter below, this only reads a field, so a call costs nothing and changes no
    /// state.
    /// </summary>
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string drawing_prefix
    {
      get
      {
        return DefaultPropertyKeys.DrawingPrefixKey;
      }
    }
    /// <summary>
    /// Each default_ property returns the DefaultPropertyKeys field of the same meaning, so
    /// default_linecolor yields "&amp;linecolor".
    /// </summary>
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_linecolor
    {
      get
      {
        return DefaultPropertyKeys.LineColorKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_linewidth
    {
      get
      {
        return DefaultPropertyKeys.LineWidthKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_arrowstart
    {
      get
      {
        return DefaultPropertyKeys.ArrowStartKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_arrowend
    {
      get
      {
        return DefaultPropertyKeys.ArrowEndKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_dash
    {
      get
      {
        return DefaultPropertyKeys.DashKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_dotsep
    {
      get
      {
        return DefaultPropertyKeys.DotSepKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_fillcolor
    {
      get
      {
        return DefaultPropertyKeys.FillColorKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_fontname
    {
      get
      {
        return DefaultPropertyKeys.FontNameKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_fontsize
    {
      get
      {
        return DefaultPropertyKeys.FontSizeKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_fontstyle
    {
      get
      {
        return DefaultPropertyKeys.FontStyleKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_linestyle
    {
      get
      {
        return DefaultPropertyKeys.LineStyleKey;
      }
    }
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_arrowstartscale
    {
      get
      {
        return DefaultPropertyKeys.ArrowStartScaleKey;
      }
    }
    /// <summary>
    /// Adding a key takes a field, its assignment in the static constructor and a getter here; a
    /// field left unassigned would be returned as null.
    /// </summary>
    [CompilationMappingAttribute(SourceConstructFlags.Value)]
    public static string default_arrowendscale
    {
      get
      {
        return DefaultPropertyKeys.ArrowEndScaleKey;
      }
    }
  }
}
