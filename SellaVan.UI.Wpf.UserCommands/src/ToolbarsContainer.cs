/*
 * Toolbar actions are bound to static ICommand fields backed by the math-expression, programming,
 * variable-definition and font factories. Each is wrapped in a WpfCommand once, at type
 * initialization.
 */
using System.Windows.Input;
using SellaVan.Common.Commands;
using SellaVan.Common.Commands.Factories;
using SellaVan.Common.Utils;

namespace SellaVan.UI.Wpf.UserCommands.Containers
{
    public class ToolbarsContainer
    {
        public static ICommand CommandGreek = new WpfCommand(FactoryLibrary.Factory<IMathExpressionCommandFactory>().GreekSymbol);
        /// <summary>
        /// CommandBoolean and CommandCalculation wrap the same InsertOperation member in two
        /// separate WpfCommand objects; nothing in these fields distinguishes them.
        /// </summary>
        public static ICommand CommandBoolean = new WpfCommand(FactoryLibrary.Factory<IMathExpressionCommandFactory>().InsertOperation);
        public static ICommand CommandCalculation = new WpfCommand(FactoryLibrary.Factory<IMathExpressionCommandFactory>().InsertOperation);
        public static ICommand CommandProgramming = new WpfCommand(FactoryLibrary.Factory<IProgrammingCommandFactory>().Programming);
        public static ICommand CommandDefineVariable = new WpfCommand(FactoryLibrary.Factory<IVariableDefinitionCommandFactory>().CreateVariableDefinition);
        /// <summary>
        /// Font family and size are factory methods called here during initialization, not when the
        /// toolbar is used.
        /// </summary>
        public static ICommand CommandChangeFontFamily = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontFamily());
        public static ICommand CommandChangeFontSize = new WpfCommand(FactoryLibrary.Factory<IFontCommandFactory>().ChangeFontSize());
    }
}
