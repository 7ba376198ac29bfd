/*
 * Converts anchoring sides and port modes between their enum values and the text used to store or
 * show them. There is one string-to-enum parser per enum and one ToMyString overload per enum.
 * Each parser trims its input, compares case-sensitively and falls back to a fixed default for
 * unknown text, and each writer falls back to a fixed string for values it does not name. Each
 * writer is meant to round-trip with its parser, so the spellings in both must stay identical, or
 * stored values read back as the default.
 */
using System;
using System.Windows.Forms;
using Netron.GraphLib;
using System.Runtime.CompilerServices;
namespace VHDLShapesLibrary
{
    /// <summary>
    /// Every member is an extension method. The three ToMyString overloads are told apart only by
    /// the enum type of the receiver, so anchor.ToMyString(), a VHDL mode's ToMyString() and a
    /// Verilog mode's ToMyString() each use a different table.
    /// </summary>
    public static class ShapeExtensionsMethods
    {
       /// <summary>
       /// Only the exact single enum values are mapped. Any other value, including combined flags,
       /// falls to "right", which StringToAnchor reads back as Right.
       /// </summary>
       public static string ToMyString(this ShapeSinkerAnchoring anchor)
       {
           // Each case returns the exact lower-case spelling that StringToAnchor compares against.
           // For example, LeftLight gives "leftlight", which parses back to LeftLight.
           switch (anchor)
           {
               case ShapeSinkerAnchoring.Left:
                   return "left";
               case ShapeSinkerAnchoring.Right:
                   return "right";
               case ShapeSinkerAnchoring.Top:
                   return "top";
               case ShapeSinkerAnchoring.Bottom:
                   return "bottom";
               case ShapeSinkerAnchoring.No:
                   return "no";
               case ShapeSinkerAnchoring.LeftLight:
                   return "leftlight";
               case ShapeSinkerAnchoring.RightLight:
                   return "rightlight";
               case ShapeSinkerAnchoring.TopLight:
                   return "toplight";
               case ShapeSinkerAnchoring.BottomLight:
                   return "bottomlight";
               default:
                   return "right";
           }
       }

        /// <summary>
        /// Matching is exact and case-sensitive after trimming, and unknown text gives No. A null
        /// argument throws on Trim.
        /// </summary>
        public static ShapeSinkerAnchoring StringToAnchor(this string anchor)
        {
            anchor = anchor.Trim();
            if (anchor == "left")
            {
                return ShapeSinkerAnchoring.Left;
            }
            else if (anchor == "right")
            {
                return ShapeSinkerAnchoring.Right;
            }
            else if (anchor == "top")
            {
                return ShapeSinkerAnchoring.Top;
            }
            else if (anchor == "bottom")
            {
                return ShapeSinkerAnchoring.Bottom;
            }
            else if (anchor == "no")
            {
                return ShapeSinkerAnchoring.No;
            }
            else if (anchor == "leftlight")
            {
                return ShapeSinkerAnchoring.LeftLight;
            }
            else if (anchor == "rightlight")
            {
                return ShapeSinkerAnchoring.RightLight;
            }
            else if (anchor == "toplight")
            {
                return ShapeSinkerAnchoring.TopLight;
            }
            else if (anchor == "bottomlight")
            {
                return ShapeSinkerAnchoring.BottomLight;
            }
            // Empty or whitespace-only text trims to "" and lands here, as does a name in a
            // different case such as "Left", and both give No.
            return ShapeSinkerAnchoring.No;
        }
        /// <summary>
        /// Vrátí PortMode z textového pøedstavení pro vhdl
        /// </summary>
        /// <param name="portmode"></param>
        /// <returns></returns>
       public static VHDLPortMode StringToPortMode(this string portmode)
       {
           // Matching is case-sensitive after trimming, so " OUT " matches OUT, but "out" or "In"
           // do not and fall through to INOUT. A null argument throws on Trim.
           portmode = portmode.Trim();
           if (portmode == "IN")
           {
               return VHDLPortMode.IN;
           }
           else if (portmode == "OUT")
           {
               return VHDLPortMode.OUT;
           }
           else if (portmode == "INOUT")
           {
               return VHDLPortMode.INOUT;
           }
           else if (portmode == "LINKAGE")
           {
               return VHDLPortMode.LINKAGE;
           }
           else if (portmode == "BUFFER")
           {
               return VHDLPortMode.BUFFER;
           }
           else if (portmode == "GLOBAL")
           {
               return VHDLPortMode.GLOBAL;
           }
           // Unknown or empty text gives INOUT, which is also the string ToMyString below writes
           // for unnamed modes, so those modes read back as INOUT as well.
           return VHDLPortMode.INOUT;
       }

       /// <summary>
       /// Vrací pro vhdlPortMode textovou reprezentaci portmode
       /// </summary>
       /// <param name="portmode"></param>
       /// <returns></returns>
       public static string ToMyString(this VHDLPortMode portmode)
       {
           // Writes the upper-case keyword that StringToPortMode expects, so every named mode
           // round-trips, for example BUFFER to "BUFFER" and back to BUFFER.
           switch (portmode)
           {
               case VHDLPortMode.IN:
                   return "IN";
               case VHDLPortMode.OUT:
                   return "OUT";
               case VHDLPortMode.INOUT:
                   return "INOUT";
               case VHDLPortMode.LINKAGE:
                   return "LINKAGE";
               case VHDLPortMode.BUFFER:
                   return "BUFFER";
               case VHDLPortMode.GLOBAL:
                   return "GLOBAL";
               default:
                   return "INOUT";
           }
       }
       /// <summary>
       /// Verilog keywords are lower case. Unmatched values fall back to "inout", the same default
       /// that VerilogStringToPortMode uses.
       /// </summary>
       public static string ToMyString(this VerilogPortMode portmode)
       {
           switch (portmode)
           {
               case VerilogPortMode.input:
                   return "input";
               case VerilogPortMode.output:
                   return "output";
               case VerilogPortMode.inout:
                   return "inout";
               default:
                   return "inout";
           }
       }
        /// <summary>
        /// Case-sensitive after trimming. Unknown text gives inout, and a null argument throws on
        /// Trim.
        /// </summary>
        public static VerilogPortMode VerilogStringToPortMode(this string portmode)
        {
            portmode = portmode.Trim();
            if (portmode == "input")
            {
                return VerilogPortMode.input;
            }
            else if (portmode == "output")
            {
                return VerilogPortMode.output;
            }
            else if (portmode == "inout")
            {
                return VerilogPortMode.inout;
            }
            // Upper-case text such as "IN" or "OUT" from the VHDL ToMyString also lands here, so
            // passing VHDL mode strings to this parser turns every one of them into inout.
            return VerilogPortMode.inout;
        }
    }
}
