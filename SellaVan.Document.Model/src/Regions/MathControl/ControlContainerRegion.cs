/*
 * Pairs a variable, given as a math expression region, with an interactive control region and
 * shows both in one view. Each child is attached through ReplaceRegion, which makes this container
 * its parent, links its view back to it and marks the view for image export. Whenever the inner
 * control reports a value change, RaiseCalculate asks the calculate command to recalculate this
 * container. Value exposes the control's current value as a string.
 */
using System;
using System.Collections.Generic;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Look;
using SellaVan.Common.Regions;
using SellaVan.Common.Regions.Export;
using SellaVan.Common.Regions.MathControl;
using SellaVan.Common.Regions.MathExpression;
using SellaVan.Common.Selection;
using SellaVan.Common.Surface;
using SellaVan.Common.Utils;
using SellaVan.Document.Model.Regions.Base;
using SellaVan.Document.Model.Regions.Base.Properties;
using SellaVan.Document.Views.Regions.MathControl;

namespace SellaVan.Document.Model.Regions.MathControl
{
  [SelectableAttribute]
  public class ControlContainerRegion : StaticRegionContainer<ControlView>, IMathControlContainerRegion
  {
    private IMathExpressionRegion variable;
    private IMathControlRegion control;
    public ILook Look { get; private set; }

    public IMathExpressionRegion Variable
    {
      get { return variable; }
      // The new variable must not be null: it is attached and its content is read here.
      private set
      {
        ReplaceRegion(variable, value);
        variable = value;
        Content.SetVariable(variable.Content);
      }
    }

    public IMathControlRegion InnerControl
    {
      get { return control; }
      private set
      {
        // The handler is moved from the old control to the new one, so only the current control
        // triggers recalculation.
        ReplaceRegion(control, value);
        if (control != null)
          control.ValueChanged -= RaiseCalculate;
        control = value;
        Content.SetMathControl(control.Content);
        control.ValueChanged += RaiseCalculate;
      }
    }

    public string Value
    {
      get { return InnerControl.Value; }
    }

    public ControlContainerRegion(IMathExpressionRegion variable, IMathControlRegion innerControl)
    {
      Manager = new MathContainerManager(this);
      Look = new MathRegionLook(Content);
      Variable = variable;
      InnerControl = innerControl;
    }

    /// <summary>
    /// Builds a new list on every read, holding the variable first and then the control, and
    /// skipping either one if it is null.
    /// </summary>
    public override IEnumerable<IRegion> Regions
    {
      get
      {
        var list = new List<IRegion>();
        if (variable != null) list.Add(variable);
        if (control != null) list.Add(control);
        return list;
      }
    }

    /// <summary>
    /// Unlike the drawing begin region, this does not place the view in a content control; the
    /// setters hand the content to the view themselves.
    /// </summary>
    private void ReplaceRegion(IRegion oldRegion, IRegion newRegion)
    {
      if (oldRegion != null)
      {
        oldRegion.Parent = null;
        LinkedRegion.SetLinkedRegion(oldRegion.Content, null);
      }
      newRegion.Parent = this;
      LinkedRegion.SetLinkedRegion(newRegion.Content, newRegion);
      DevExpress.Xpf.Printing.ExportSettings.SetTargetType(newRegion.Content, DevExpress.Xpf.Printing.TargetType.Image);
    }

    private void RaiseCalculate(object sender, EventArgs args)
    {
      FactoryLibrary.Factory<ICalculateCommandFactory>().Calculate.Calculate(this);
    }
  }
}
