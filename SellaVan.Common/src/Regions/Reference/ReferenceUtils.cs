/*
 * Resizes the block container behind a reference region to fit its content, and pushes the
 * surrounding regions down by the same amount. Each contained region is arranged in a scratch
 * canvas to find the lowest bottom. When the block or an ancestor is collapsed, the chain is
 * expanded for a fresh measurement and then restored to its earlier collapsed states.
 */
using System.Windows;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using SellaVan.Common.Regions.Block;
using SellaVan.Common.Surface;

namespace SellaVan.Common.Regions.Reference {
	public static class ReferenceUtils {
		private const double DeltaOffset = 10.0;
		/// <summary>
		/// Depth-first and pre-order: a block comes before the blocks nested in it, and only
		/// container regions are visited, so a block that is not a container is skipped.
		/// </summary>
		public static List<IBlockRegion> GetAllBlocks(IStaticRegionContainer regionContainer) {
			List<IBlockRegion> list = new List<IBlockRegion>();
			foreach (IRegion region in regionContainer.Regions) {
				if (!(region is IStaticRegionContainer)) {
					continue;
				}
				if (region is IBlockRegion) {
					list.Add(region as IBlockRegion);
				}
				list.AddRange(GetAllBlocks(region as IStaticRegionContainer));
			}
			return list;
		}

		public static void AdjustBlockSize(IReferenceRegion referenceRegion, bool expandContainer = true) {
			var container = referenceRegion.Block.BlockContainer;
			container.Content.Arrange(new Rect());
			var delta = GetDelta(referenceRegion);
			// Delta is the lowest bottom minus DesiredHeight, plus 10, so the height ends as the
			// lowest bottom plus 10. For example, bottoms of 40 and 120 with a DesiredHeight of
			// 100 give a delta of 30 and a height of 130.
			container.Content.Height = referenceRegion.DesiredHeight + delta;
			// The same delta moves regions below the reference's top in its parent and grows the
			// containers above it, stopping at any collapsed block.
			if (expandContainer && !referenceRegion.Block.Collapsed)
				ContainerManagerUtils.ExpandNonCollapsedContainer(referenceRegion.Parent, ContainerManagerUtils.GetBounds(referenceRegion).Top, delta);
			container.Content.UpdateLayout();
		}

		public static void UpdateReferencesSize(this IStaticRegionContainer container) {
			if (container is IReferenceRegion)
				AdjustBlockSize((IReferenceRegion)container);
			// Pre-order recursion: each container is resized before the containers inside it, and
			// expandContainer stays true.
			container.Regions.OfType<IStaticRegionContainer>().ToList().ForEach(UpdateReferencesSize);
		}

		private static double GetDelta(IReferenceRegion referenceRegion) {
			var blockContainer = referenceRegion.Block.BlockContainer;
			var canvas = new Canvas();
			// An empty block counts as bottom 0, which leaves a height of just 10.
			var bottom = blockContainer.RegionCollection.Count == 0
				? 0
				: blockContainer.RegionCollection.Max(r => {
					return GetBottom(canvas, r);
				});
			var delta = bottom - referenceRegion.DesiredHeight;
			// If the block or an ancestor is collapsed, the chain is expanded, laid out, measured
			// again from bounds, and then put back.
			if (IsCollapsed(referenceRegion.Block)) {
				var stack = new Stack<KeyValuePair<IBlockRegion, bool>>();
				Expand(referenceRegion.Block, ref stack);
				blockContainer.Content.UpdateLayout();
				if (blockContainer.RegionCollection.Count > 0)
					bottom = blockContainer.RegionCollection.Max(r => {
						return ContainerManagerUtils.GetBounds(r).Bottom;
					});
				delta = bottom - referenceRegion.DesiredHeight;
				Collapse(stack);
			}
			return delta + DeltaOffset;
		}

		private static double GetBottom(Canvas canvas, IRegion region) {
			var frameworkElement = region.Content;
			var parent = frameworkElement.Parent as Panel;
			// Moves the element into the scratch canvas and back again; because it is re-added
			// with Add, it becomes the last child of its panel. Its parent must be a Panel.
			parent.Children.Remove(frameworkElement);
			canvas.Children.Add(frameworkElement);
			canvas.Arrange(new Rect());
			double bottom = ContainerManagerUtils.GetBounds(region).Bottom;
			canvas.Children.Remove(frameworkElement);
			parent.Children.Add(frameworkElement);
			return bottom;
		}

		private static bool IsCollapsed(IStaticRegionContainer block) {
			// Walks up the parent chain and returns true if this container or any ancestor is a
			// collapsed block; a null ends the walk with false.
			return block != null && (block is IBlockRegion && (block as IBlockRegion).Collapsed || IsCollapsed(block.Parent));
		}

		private static void Expand(IStaticRegionContainer block, ref Stack<KeyValuePair<IBlockRegion, bool>> collapsedStack) {
			if (block is IBlockRegion) {
				var blockRegion = block as IBlockRegion;
				// Every block on the chain is pushed with its earlier state, collapsed or not, so
				// that Collapse can restore each one exactly.
				collapsedStack.Push(new KeyValuePair<IBlockRegion, bool>(blockRegion, blockRegion.Collapsed));
				using (blockRegion.GetInitializer()) {
					blockRegion.Collapsed = false;
				}
			}
			if (block != null) {
				Expand(block.Parent, ref collapsedStack);
			}
		}

		private static void Collapse(Stack<KeyValuePair<IBlockRegion, bool>> collapsedStack) {
			// Pops in reverse push order, outermost ancestor first, and restores each saved
			// Collapsed value inside its initializer scope.
			while (collapsedStack.Count > 0) {
				var elem = collapsedStack.Pop();
				using (elem.Key.GetInitializer()) {
					elem.Key.Collapsed = elem.Value;
				}
			}
		}

	}

}
