/*
 * An undoable step that opens or closes vertical space in a region container. On do, the container
 * is expanded at TopOffset by InsertPoints. On undo, it is expanded by the negated amount, so a
 * 100-point insertion at 100 is reversed by expanding -100 at 100.
 */
using SellaVan.Common.Surface;
using SellaVan.UserActions.Actions.Abstract;
using SellaVan.UserActions.History;

namespace SellaVan.UserActions.Actions.InsertDeleteLines
{
    public class InsertLinesMetaAction : MetaUserAction
    {
        private IStaticRegionContainer InnerContainer { get; set; }
        private double TopOffset { get; set; }
        private double InsertPoints { get; set; }

        public InsertLinesMetaAction(IStaticRegionContainer innerContainer, double topOffset, double insertPoints)
        {
            this.InnerContainer = innerContainer;
            this.TopOffset = topOffset;
            this.InsertPoints = insertPoints;
        }

        protected override void BuildAlgorithm()
        {
            // With no container, no step is built and the action does nothing.
            if (InnerContainer == null) return;

            BuildAction(new AbstractAction(
                        delegate
                        {
                            ContainerManagerUtils.ExpandContainer(InnerContainer, TopOffset, InsertPoints);
                        },
                        delegate
                        {
                            ContainerManagerUtils.ExpandContainer(InnerContainer, TopOffset, -InsertPoints);
                        }));
        }

    }
}
