/*
 * The drawing built-ins. &draw gives the drawing of a drawing block by its variable name. One
 * function per IDrawingFactory shape (line, rectangle, ellipse, arc, text) adds the shape to the
 * drawing being built. Each shape property is an optional parameter of the function, named after
 * its key in Constants without the "&"; it defaults to the current value of the variable of that
 * key, and when that is not set the shape keeps its own default. An invalid property is reported
 * with its message, on the position of the parameter.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;
using SellaVan.Common.Drawing;
using SellaVan.Common.Utils;
using SellaVan.Core.Common;
using SubFunctionList = Microsoft.FSharp.Collections.FSharpList<System.Tuple<string, System.Guid, System.Guid, Microsoft.FSharp.Core.FSharpFunc<Microsoft.FSharp.Collections.FSharpList<SellaVan.Core.Functions.parameterItem>, Microsoft.FSharp.Core.FSharpFunc<SellaVan.Core.Common.IEvaluator, SellaVan.Core.Common.value>>>>;

namespace SellaVan.Core
{
    /// <summary>
    /// Registers the drawing built-ins: each class marked FunctionFactory builds a functionItem
    /// with the function's name and its count of positional parameters. For shapes it also adds the
    /// optional parameters that PropertyParameters makes from that shape's ShapeProperty groups. On
    /// a call, a shape closure reads its positional arguments by index and builds the shape through
    /// the IDrawingFactory from FactoryLibrary. It then passes the shape to AddShape with the same
    /// groups, which sets the properties and adds the shape to evaluator.drawing().
    /// CurrentPropertyValue reads a property's default from its variable at call time, so setting
    /// that variable changes every later shape that does not name the property. For one shape, the
    /// groups given to PropertyParameters and to AddShape must be the same, since AddShape expects
    /// a parameter for each property in its groups.
    /// </summary>
    public static class DrawingFunctions
    {
        /// <summary>
        /// A shape property: the key of its variable, how it is set on a shape, the error of an invalid value.
        /// </summary>
        internal class ShapeProperty
        {
            internal string Key;
            internal Action<IDrawingShape, string> Set;
            internal Func<string, Exception> Error;

            internal ShapeProperty(string key, Action<IDrawingShape, string> set, Func<string, Exception> error)
            {
                this.Key = key;
                this.Set = set;
                this.Error = error;
            }

            internal string Name
            {
                // Drops the first character of the key; an empty key would throw
                // ArgumentOutOfRangeException.
                get { return this.Key.Substring(1); }
            }
        }

        /// <summary>
        /// Properties every shape takes; each value reaches its setter as text, since AddShape
        /// turns numbers into invariant strings first.
        /// </summary>
        internal static readonly ShapeProperty[] ShapeProperties = new[]
        {
            new ShapeProperty(Constants.default_linecolor, (s, v) => s.LineColor = v, v => new InvalidColor(v)),
            new ShapeProperty(Constants.default_fillcolor, (s, v) => s.FillColor = v, v => new InvalidColor(v)),
            new ShapeProperty(Constants.default_linewidth, (s, v) => s.LineThickness = v, v => new InvalidStrokeThickness(v)),
            new ShapeProperty(Constants.default_dash, (s, v) => s.LineDash = v, v => new InvalidDash(v)),
            new ShapeProperty(Constants.default_dotsep, (s, v) => s.LineDotSep = v, v => new InvalidDotSep(v)),
            new ShapeProperty(Constants.default_linestyle, (s, v) => s.LineStyle = v, v => new InvalidLineStyle(v)),
        };

        /// <summary>
        /// These setters cast the shape to ILine, so this group fits only a shape built as a line.
        /// On another shape the cast throws inside AddShape's try and is reported as an invalid
        /// property.
        /// </summary>
        internal static readonly ShapeProperty[] LineProperties = new[]
        {
            new ShapeProperty(Constants.default_arrowstart, (s, v) => ((ILine)s).ArrowheadStart = v, v => new InvalidArrowhead(v)),
            new ShapeProperty(Constants.default_arrowend, (s, v) => ((ILine)s).ArrowheadEnd = v, v => new InvalidArrowhead(v)),
            new ShapeProperty(Constants.default_arrowstartscale, (s, v) => ((ILine)s).ArrowStartScale = v, v => new InvalidArrowScale(v)),
            new ShapeProperty(Constants.default_arrowendscale, (s, v) => ((ILine)s).ArrowEndScale = v, v => new InvalidArrowScale(v)),
        };

        /// <summary>
        /// Cast to IText, so in this file this group belongs to text alone.
        /// </summary>
        internal static readonly ShapeProperty[] TextProperties = new[]
        {
            new ShapeProperty(Constants.default_fontname, (s, v) => ((IText)s).FontName = v, v => new InvalidFontName(v)),
            new ShapeProperty(Constants.default_fontsize, (s, v) => ((IText)s).FontSize = v, v => new InvalidFontSize(v)),
            new ShapeProperty(Constants.default_fontstyle, (s, v) => ((IText)s).FontStyle = v, v => new InvalidFontStyle(v)),
        };

        internal static IDrawingFactory Factory
        {
            // Looked up through FactoryLibrary on every read, so each shape call resolves the
            // factory anew.
            get { return FactoryLibrary.Factory<IDrawingFactory>(); }
        }

        /// <summary>
        /// The optional parameters of a shape function, one per property.
        /// </summary>
        internal static SubFunctionList PropertyParameters(params ShapeProperty[][] groups)
        {
            // One optional parameter per property, in group order and then property order; its
            // default is a CurrentPropertyValue for the property's key.
            List<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>> parameters =
                new List<Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>>();
            foreach (ShapeProperty[] group in groups)
            {
                foreach (ShapeProperty property in group)
                {
                    parameters.Add(new Tuple<string, Guid, Guid, FSharpFunc<FSharpList<Functions.parameterItem>, FSharpFunc<IEvaluator, value>>>(
                        property.Name, Guid.Empty, Guid.Empty, new CurrentPropertyValue(property.Key)));
                }
            }
            return ListModule.OfSeq(parameters);
        }

        /// <summary>
        /// The default of a property parameter: the current value of the property's variable, if any.
        /// </summary>
        [Serializable]
        internal class CurrentPropertyValue : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public string Key;

            internal CurrentPropertyValue(string key)
            {
                this.Key = key;
            }

            public override value Invoke(FSharpList<Functions.parameterItem> parameters, IEvaluator evaluator)
            {
                // Read when the call runs, after the positional arguments; an unset variable gives
                // RNone, which AddShape skips, so the shape keeps its own default.
                Tuple<value, bool> current = evaluator.try_get_variable(this.Key);
                return current.Item2 ? current.Item1 : value.RNone;
            }
        }

        internal static double Number(Functions.parameterItem parameter)
        {
            return MathFunctions.ScalarParameter(parameter).Item1;
        }

        internal static string Text(Functions.parameterItem parameter)
        {
            value.RString text = parameter.paramValue as value.RString;
            if (text == null)
            {
                // A non-string argument is reported as NotString at the argument's own start and
                // end.
                throw new InvalidParameterType(parameter.rangeStart, parameter.rangeEnd, new NotString());
            }
            return text.Item;
        }

        /// <summary>
        /// Sets the given properties on the shape and adds it to the drawing being built.
        /// </summary>
        internal static value AddShape(IEvaluator evaluator, IDrawingShape shape, Functions.parameterItem[] parameters, params ShapeProperty[][] groups)
        {
            foreach (ShapeProperty[] group in groups)
            {
                foreach (ShapeProperty property in group)
                {
                    // Optional parameters carry the property's Name, so this finds the one
                    // CallFunction appended for it, either from a named argument or from its
                    // default.
                    Functions.parameterItem parameter = Array.Find(parameters, p => p.paramName == property.Name);
                    // Strings go as they are and numbers as invariant text, so 2.5 becomes "2.5"
                    // whatever the machine culture, and units are dropped; RNone, matrices and
                    // drawings give null.
                    string text = parameter.paramValue.IsRString
                        ? ((value.RString)parameter.paramValue).Item
                        : parameter.paramValue.IsRNumber
                            ? ((value.RNumber)parameter.paramValue).Item1.ToString(CultureInfo.InvariantCulture)
                            : null;
                    // Nothing to set: the shape keeps its own default.
                    if (text == null)
                        continue;
                    try
                    {
                        property.Set(shape, text);
                    }
                    catch (Exception)
                    {
                        // Any failure of the setter is reported as the property's own error at the
                        // parameter's position; Evaluate turns InvalidParameterType into
                        // Expression with that position.
                        throw new InvalidParameterType(parameter.rangeStart, parameter.rangeEnd, property.Error(text));
                    }
                }
            }
            // Reached only after every property was set, so a shape with an invalid property is
            // never added.
            evaluator.drawing().AddShape(shape);
            // Shape functions give RNone; the drawing itself is the value of its drawing block.
            return value.RNone;
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class draw_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // &draw takes one positional argument, the variable name as a string, and no
                // optional parameters.
                return new Functions.functionItem("&draw", 1, FSharpList<string>.Empty, SubFunctionList.Empty, new DrawClosure());
            }
        }

        /// <summary>
        /// &amp;draw(name): the drawing built by the drawing block of that name.
        /// </summary>
        [Serializable]
        internal class DrawClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                string name = Text(st.Head);
                Tuple<value, bool> drawing = evaluator.try_get_variable(name);
                // Fails both when the variable is unset and when it holds something other than a
                // drawing.
                if (!drawing.Item2 || !(drawing.Item1 is value.RDrawing))
                {
                    // The message names the drawing without its prefix: the first
                    // drawing_prefix.Length characters are dropped, which needs a name at least
                    // that long.
                    throw new NoDrawing(name.Substring(Constants.drawing_prefix.Length));
                }
                return drawing.Item1;
            }
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class line_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Four positional numbers, then the shape and line properties as optional
                // parameters.
                return new Functions.functionItem("line", 4, FSharpList<string>.Empty, PropertyParameters(ShapeProperties, LineProperties), new LineClosure());
            }
        }

        [Serializable]
        internal class LineClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem[] p = ListModule.ToArray(st);
                // FindFunction matched the call on its positional count, so p[0] to p[3] are the
                // four positional arguments and the optional ones follow.
                IDrawingShape shape = Factory.Line(Number(p[0]), Number(p[1]), Number(p[2]), Number(p[3]));
                // The same groups as in line_Factory, so every property AddShape looks for has a
                // parameter.
                return AddShape(evaluator, shape, p, ShapeProperties, LineProperties);
            }
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class rectangle_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Only the common properties: a rectangle takes no arrow or font settings.
                return new Functions.functionItem("rectangle", 4, FSharpList<string>.Empty, PropertyParameters(ShapeProperties), new RectangleClosure());
            }
        }

        [Serializable]
        internal class RectangleClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem[] p = ListModule.ToArray(st);
                IDrawingShape shape = Factory.Rectangle(Number(p[0]), Number(p[1]), Number(p[2]), Number(p[3]));
                return AddShape(evaluator, shape, p, ShapeProperties);
            }
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class ellipse_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("ellipse", 4, FSharpList<string>.Empty, PropertyParameters(ShapeProperties), new EllipseClosure());
            }
        }

        [Serializable]
        internal class EllipseClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem[] p = ListModule.ToArray(st);
                IDrawingShape shape = Factory.Ellipse(Number(p[0]), Number(p[1]), Number(p[2]), Number(p[3]));
                return AddShape(evaluator, shape, p, ShapeProperties);
            }
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class arc_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                return new Functions.functionItem("arc", 9, FSharpList<string>.Empty, PropertyParameters(ShapeProperties), new ArcClosure());
            }
        }

        /// <summary>
        /// arc(radiusX, radiusY, startX, startY, endX, endY, rotationAngle, isClockwise, isLargeArc):
        /// the last two are true when not 0.
        /// </summary>
        [Serializable]
        internal class ArcClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem[] p = ListModule.ToArray(st);
                IDrawingShape shape = Factory.Arc(Number(p[0]), Number(p[1]), Number(p[2]), Number(p[3]), Number(p[4]), Number(p[5]), Number(p[6]), Number(p[7]) != 0.0, Number(p[8]) != 0.0);
                return AddShape(evaluator, shape, p, ShapeProperties);
            }
        }

        [Serializable]
        [Functions.FunctionFactory]
        public class text_Factory : Functions.IFuncionFactory
        {
            Functions.functionItem Functions.IFuncionFactory.Build()
            {
                // Three positional arguments, the first a string (see TextClosure), then the
                // common and font properties.
                return new Functions.functionItem("text", 3, FSharpList<string>.Empty, PropertyParameters(ShapeProperties, TextProperties), new TextClosure());
            }
        }

        [Serializable]
        internal class TextClosure : OptimizedClosures.FSharpFunc<FSharpList<Functions.parameterItem>, IEvaluator, value>
        {
            public override value Invoke(FSharpList<Functions.parameterItem> st, IEvaluator evaluator)
            {
                Functions.parameterItem[] p = ListModule.ToArray(st);
                // The first argument goes through Text, so a number there is reported as
                // NotString; the other two go through Number.
                IDrawingShape shape = Factory.Text(Text(p[0]), Number(p[1]), Number(p[2]));
                return AddShape(evaluator, shape, p, ShapeProperties, TextProperties);
            }
        }
    }
}
