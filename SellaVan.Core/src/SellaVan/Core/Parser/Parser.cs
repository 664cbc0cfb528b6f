/*
 * Turns a sequence of CoreToken values into a statement_block tree using a table-driven LR
 * shift-reduce parser built on the QUT.Gppg ShiftReduceParser base class. Parse loads the tokens
 * into the shared Lexer and runs the base loop. That loop follows the state and rule tables built
 * in Initialize and calls DoAction at each reduction, which builds statement_line and
 * expression_block nodes from the value and location stacks. Rule 2 stores the root in prog, which
 * Parse then returns. Error productions store a specific ICoreMessage in the message field, and
 * recovery rules 5 and 6 later raise it, or a generic one, through ParserError.
 */
using SellaVan.Common;
using SellaVan.Common.CoreMessages;
using SellaVan.Common.Utils;
using SellaVan.Common.Utils.CoreMessages.Drawing;
using SellaVan.Common.Utils.CoreMessages.Expression;
using SellaVan.Common.Utils.CoreMessages.Programming;
using SellaVan.Core.Common;
using SellaVan.Core.Parser.Lexers;
using Microsoft.FSharp.Collections;
using QUT.Gppg;
using System;
using System.Collections.Generic;
using System.Linq;


namespace SellaVan.Core.Parser
{
    /// <summary>
    /// Reductions read semantic values from ValueStack and positions from LocationStack, and write
    /// their result to CurrentSemanticValue. For a rule with n right-hand symbols, Depth - n holds
    /// the first symbol and Depth - 1 the last. An instance keeps prog, message and the lexer
    /// between calls, so it parses one token stream at a time.
    /// </summary>
    public class Parser : ShiftReduceParser<ValueType, TLocation>
    {

        /// <summary>
        /// Carries the dimensions attached to the token that opens a matrix literal. Rule 48 reads
        /// Rows and Columns from that token's matrice value and passes them to
        /// expression.NewMatrice together with the element list. Only the constructor sets the two
        /// values.
        /// </summary>
        public class Matrice
        {

            /// <summary>
            /// Number of rows.
            /// </summary>
            public int Rows { get; private set; }

            /// <summary>
            /// Number of columns.
            /// </summary>
            public int Columns { get; private set; }

            /// <summary>
            /// No range check is made, so zero or negative sizes are stored as given and reach
            /// NewMatrice unchanged.
            /// </summary>
            public Matrice(int rows, int columns)
            {
                this.Rows = rows;
                this.Columns = columns;
            }
        }

        /// <summary>
        /// One elseif branch collected by rule 33: its condition and its body. Rules 14 and 16 fold
        /// a list of these into nested IfThen and IfThenElse statements, so an ElseIfBlock is never
        /// placed in the tree itself.
        /// </summary>
        public class ElseIfBlock
        {
            /// <summary>
            /// Logical expression.
            /// </summary>
            public expression_block Expression { get; set; }

            /// <summary>
            /// Block of expressions.
            /// </summary>
            public FSharpList<statement_line> Stataments { get; set; }
        }

        /// <summary>
        /// Wraps the list of optional named parameters so the list can travel in the loVal slot of
        /// the value stack. Each entry holds a name, its token id twice and a default expression.
        /// Rules 26 and 28 create an empty list, rules 29 and 30 grow it by prepending, and rule 27
        /// passes the inner list up through the surrounding brackets.
        /// </summary>
        public class OptParams
        {
            /// <summary>
            /// Rule 31 builds each tuple and stores the TokenId of the parameter name token in both
            /// Guid items, so the two items are equal.
            /// </summary>
            public FSharpList<Tuple<string, Guid, Guid, expression_block>> Value { get; set; }
        }

        /// <summary>
        /// Holds a single optional parameter from rule 31 until rule 29 or 30 moves its tuple into
        /// an OptParams list.
        /// </summary>
        public class OptParam
        {
            public Tuple<string, Guid, Guid, expression_block> Value { get; set; }
        }

        /// <summary>
        /// Optional display names for terminal numbers, checked before anything else in
        /// TerminalToString. It is read only when it is not null.
        /// </summary>
        private Dictionary<int, string> aliasses;

        /// <summary>
        /// The only token source for every Parse call. The constructor installs it as the base
        /// class Scanner, and Parse reloads it through SetSource.
        /// </summary>
        private readonly Lexer lexer = new Lexer();

        /// <summary>
        /// The base constructor receives no scanner, and the body installs the lexer straight away,
        /// so the parser can be used as soon as construction finishes. Because the constructor is
        /// internal, instances can only be created inside this assembly.
        /// </summary>
        internal Parser() : base(null)
        {
            this.Scanner = this.lexer;
        }

        /// <summary>
        /// Root block, written only by rule 2 when the whole program reduces. Parse clears it
        /// first, so it stays null for any run in which rule 2 never fires.
        /// </summary>
        private statement_block prog;
        /// <summary>
        /// Holds a specific error recorded by rules 15, 17, 19, 22, 25 or 68 until it is reported.
        /// Rules 5 and 6 raise it and then clear it. A later error production overwrites any
        /// message that has not yet been raised.
        /// </summary>
        private ICoreMessage message = null;

        /// <summary>
        /// Occurs when a lexer or parser error happend.
        /// </summary>
        public event ParserErrorHandler ParserError;

        /// <summary>
        /// Passes a message to ParserError subscribers, with this parser as the sender. When there
        /// are no subscribers, the message goes nowhere.
        /// </summary>
        private void RaiseParserError(ICoreMessage message)
        {
            if (ParserError != null)
                ParserError(this, message);

        }

        /// <summary>
        /// Start the syntax analysis.
        /// </summary>
        /// <param name="tokens">
        /// IEnumerable of SellaVan tokens.
        /// </param>
        /// <returns>
        /// Code block.
        /// </returns>
        public statement_block Parse(IEnumerable<CoreToken> tokens)
        {
            // Cleared before the run so that the result reflects only this token stream and never
            // a block from an earlier call.
            this.prog = null;
            // Points the lexer at the new tokens; the base loop pulls them through Scanner, which
            // is this same lexer.
            this.lexer.SetSource(tokens);
            // Runs the table-driven loop. Each reduction calls DoAction, and rule 2 stores the
            // root in prog. Errors are reported through ParserError, not through this call.
            this.Parse();
            // The result can be non-null even after errors, because recovery rules 5 and 6 let
            // statements keep reducing up to rule 2.
            return this.prog;
        }

        /// <summary>
        /// Loads the tables the base loop runs on: the special token numbers, states 0 to 188, the
        /// rules in the order that DoAction numbers them, and the nonterminal names.
        /// </summary>
        protected override void Initialize()
        {
            // Tells the base class which token numbers mean error and end of input, taking both
            // values from the Tokens enum.
            this.InitSpecialTokens((int)Tokens.error, (int)Tokens.EOF);
            // Reserves 189 slots, states 0 through 188; each AddState call below fills one slot.
            this.InitStateTable(189);

            // Each State lists token/action pairs and, in a second array, nonterminal/next-state
            // pairs. A positive action shifts to that state, a negative one reduces by the rule
            // with that number, and a single int is the action for any token. State 0 reduces rule
            // 3 (empty statements) at once, then goes to state 3 on statements or state 1 on
            // program.
            this.AddState(0,new State(-3,new int[]{-1,1,-8,3}));
            // State 1 accepts only token 127 after a complete program. State 2 then reduces rule
            // 1, the $accept rule, which ends the parse.
            this.AddState(1,new State(new int[]{127,2}));
            this.AddState(2,new State(-1));
            // Top of the statement loop. Tokens that can begin a statement shift into their own
            // states, and a bare token 10 reduces rule 7 (empty statement). Token 148 ends the
            // program through state 4 and rule 2, and token 126 goes to state 7, which leads to
            // recovery rule 5 or 6. The same action list recurs in every state that reads
            // statements inside a block.
            this.AddState(3,new State(new int[]{148,4,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            this.AddState(4,new State(-2));
            this.AddState(5,new State(new int[]{10,6}));
            this.AddState(6,new State(-4));
            this.AddState(7,new State(new int[]{10,8,148,9}));
            this.AddState(8,new State(-5));
            this.AddState(9,new State(-6));
            // State after an expression at statement level. Arithmetic, comparison and logical
            // operators shift so the expression can keep growing, and token 10 reduces rule 8,
            // which makes it an expression statement.
            this.AddState(10,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35,10,-8}));
            this.AddState(11,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,12,-3,42,-5,58}));
            this.AddState(12,new State(-39));
            this.AddState(13,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,14,-3,42,-5,58}));
            this.AddState(14,new State(-40));
            this.AddState(15,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,16,-3,42,-5,58}));
            // These rows encode operator precedence. After expression Add expression, the two
            // operators that lead to Prod and Frac (states 11 and 13) still shift, so they bind
            // tighter. Every other follower reduces rule 41 first. So x Add y Prod z groups as x
            // Add (y Prod z), and x Add y Add z groups as (x Add y) Add z.
            this.AddState(16,new State(new int[]{42,11,47,13,43,-41,45,-41,159,-41,160,-41,161,-41,162,-41,163,-41,164,-41,158,-41,156,-41,155,-41,10,-41,41,-41,44,-41,93,-41,136,-41,141,-41,142,-41,123,-41}));
            this.AddState(17,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,18,-3,42,-5,58}));
            this.AddState(18,new State(new int[]{42,11,47,13,43,-42,45,-42,159,-42,160,-42,161,-42,162,-42,163,-42,164,-42,158,-42,156,-42,155,-42,10,-42,41,-42,44,-42,93,-42,136,-42,141,-42,142,-42,123,-42}));
            this.AddState(19,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,20,-3,42,-5,58}));
            // Comparison rows (rules 51 to 56) shift all four arithmetic operators but reduce
            // before any further comparison. So comparisons sit below arithmetic and group left to
            // right.
            this.AddState(20,new State(new int[]{42,11,47,13,43,15,45,17,159,-51,160,-51,161,-51,162,-51,163,-51,164,-51,158,-51,156,-51,155,-51,10,-51,41,-51,44,-51,93,-51,136,-51,141,-51,142,-51,123,-51}));
            this.AddState(21,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,22,-3,42,-5,58}));
            this.AddState(22,new State(new int[]{42,11,47,13,43,15,45,17,159,-52,160,-52,161,-52,162,-52,163,-52,164,-52,158,-52,156,-52,155,-52,10,-52,41,-52,44,-52,93,-52,136,-52,141,-52,142,-52,123,-52}));
            this.AddState(23,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,24,-3,42,-5,58}));
            this.AddState(24,new State(new int[]{42,11,47,13,43,15,45,17,159,-53,160,-53,161,-53,162,-53,163,-53,164,-53,158,-53,156,-53,155,-53,10,-53,41,-53,44,-53,93,-53,136,-53,141,-53,142,-53,123,-53}));
            this.AddState(25,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,26,-3,42,-5,58}));
            this.AddState(26,new State(new int[]{42,11,47,13,43,15,45,17,159,-54,160,-54,161,-54,162,-54,163,-54,164,-54,158,-54,156,-54,155,-54,10,-54,41,-54,44,-54,93,-54,136,-54,141,-54,142,-54,123,-54}));
            this.AddState(27,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,28,-3,42,-5,58}));
            this.AddState(28,new State(new int[]{42,11,47,13,43,15,45,17,159,-55,160,-55,161,-55,162,-55,163,-55,164,-55,158,-55,156,-55,155,-55,10,-55,41,-55,44,-55,93,-55,136,-55,141,-55,142,-55,123,-55}));
            this.AddState(29,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,30,-3,42,-5,58}));
            this.AddState(30,new State(new int[]{42,11,47,13,43,15,45,17,159,-56,160,-56,161,-56,162,-56,163,-56,164,-56,158,-56,156,-56,155,-56,10,-56,41,-56,44,-56,93,-56,136,-56,141,-56,142,-56,123,-56}));
            this.AddState(31,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,32,-3,42,-5,58}));
            // Xor (rule 57) lets arithmetic and comparisons shift, and reduces before another Xor,
            // And or Or.
            this.AddState(32,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,-57,156,-57,155,-57,10,-57,41,-57,44,-57,93,-57,136,-57,141,-57,142,-57,123,-57}));
            this.AddState(33,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,34,-3,42,-5,58}));
            // And (rule 59) also lets Xor shift, and reduces before And or Or, which places it
            // below Xor.
            this.AddState(34,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,-59,155,-59,10,-59,41,-59,44,-59,93,-59,136,-59,141,-59,142,-59,123,-59}));
            this.AddState(35,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,36,-3,42,-5,58}));
            // Or (rule 60) lets every operator except another Or shift, so it binds loosest. The
            // order from tightest to loosest is Prod/Frac, Add/Sub, comparisons, Xor, And, Or.
            this.AddState(36,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,-60,10,-60,41,-60,44,-60,93,-60,136,-60,141,-60,142,-60,123,-60}));
            this.AddState(37,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,38,-3,42,-5,58}));
            // Inside parentheses every operator shifts, and only token 41 can complete rule 38.
            // Any other token in this state is a syntax error.
            this.AddState(38,new State(new int[]{41,39,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(39,new State(-38));
            this.AddState(40,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,41,-3,42,-5,58}));
            // Negation reduces rule 43 as soon as its operand is complete, before any binary
            // operator is read. So Neg x Prod y groups as (Neg x) Prod y.
            this.AddState(41,new State(-43));
            this.AddState(42,new State(-44));
            // When a name token appears in an expression, a following token 40 starts a call
            // (state 44, rule 46). Any other follower reduces rule 37, so the name becomes a
            // variable.
            this.AddState(43,new State(new int[]{40,44,42,-37,47,-37,43,-37,45,-37,159,-37,160,-37,161,-37,162,-37,163,-37,164,-37,158,-37,156,-37,155,-37,10,-37,41,-37,44,-37,93,-37,136,-37,141,-37,142,-37,123,-37}));
            // Seeing 41 or 44 here reduces rule 64 at once, giving an empty argument list, so a
            // call with no arguments is accepted.
            this.AddState(44,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,41,-64,44,-64},new int[]{-4,45,-2,104,-3,42,-5,58}));
            this.AddState(45,new State(new int[]{41,46,44,66}));
            // After the closing token of a call, token 152 opens the optional-parameter section.
            // Every other token reduces rule 26, which supplies an empty OptParams.
            this.AddState(46,new State(new int[]{152,48,42,-26,47,-26,43,-26,45,-26,159,-26,160,-26,161,-26,162,-26,163,-26,164,-26,158,-26,156,-26,155,-26,10,-26,41,-26,44,-26,93,-26,136,-26,141,-26,142,-26,123,-26},new int[]{-10,47}));
            this.AddState(47,new State(-46));
            this.AddState(48,new State(new int[]{40,49}));
            // An empty opt_param_list (rule 28) is accepted when 41 or 44 comes next; token 129
            // starts an opt_param through state 55.
            this.AddState(49,new State(new int[]{129,55,41,-28,44,-28},new int[]{-11,50,-12,105}));
            this.AddState(50,new State(new int[]{41,51,44,53}));
            this.AddState(51,new State(new int[]{153,52}));
            this.AddState(52,new State(-27));
            this.AddState(53,new State(new int[]{129,55},new int[]{-12,54}));
            this.AddState(54,new State(-30));
            this.AddState(55,new State(new int[]{154,56}));
            this.AddState(56,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,57,-3,42,-5,58}));
            this.AddState(57,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35,41,-31,44,-31}));
            this.AddState(58,new State(-45));
            // A number followed by token 126 shifts into rule 68, which records
            // ErrorIncorrectNumberFormat. Any other follower reduces rule 67 and passes the number
            // on unchanged.
            this.AddState(59,new State(new int[]{126,60,42,-67,47,-67,43,-67,45,-67,159,-67,160,-67,161,-67,162,-67,163,-67,164,-67,158,-67,156,-67,155,-67,10,-67,41,-67,44,-67,93,-67,136,-67,141,-67,142,-67,123,-67}));
            this.AddState(60,new State(-68));
            this.AddState(61,new State(-47));
            // Token 132 must be followed by 40. Its own semantic value supplies the matrix
            // dimensions that rule 48 reads.
            this.AddState(62,new State(new int[]{40,63}));
            this.AddState(63,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,41,-64,44,-64},new int[]{-4,64,-2,104,-3,42,-5,58}));
            this.AddState(64,new State(new int[]{41,65,44,66}));
            this.AddState(65,new State(-48));
            this.AddState(66,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,67,-3,42,-5,58}));
            this.AddState(67,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35,41,-66,44,-66}));
            this.AddState(68,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,69,-3,42,-5,58}));
            this.AddState(69,new State(new int[]{44,70,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(70,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,71,-3,42,-5,58}));
            // States 68 to 74 read the three-part bracket form of rule 49. Here, after two parts,
            // token 93 instead closes the two-part form of rule 50 through state 103.
            this.AddState(71,new State(new int[]{44,72,93,103,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(72,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,73,-3,42,-5,58}));
            this.AddState(73,new State(new int[]{93,74,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(74,new State(-49));
            this.AddState(75,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,76,-3,42,-5,58}));
            // Not (rule 58) lets arithmetic and comparisons shift, but reduces before Xor, And and
            // Or. So Not x Equal y means Not (x Equal y), while Not x And y means (Not x) And y.
            this.AddState(76,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,-58,155,-58,10,-58,41,-58,44,-58,93,-58,136,-58,141,-58,142,-58,123,-58}));
            this.AddState(77,new State(new int[]{40,78}));
            this.AddState(78,new State(new int[]{129,79}));
            this.AddState(79,new State(new int[]{44,80}));
            this.AddState(80,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,81,-3,42,-5,58}));
            this.AddState(81,new State(new int[]{44,82,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(82,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,83,-3,42,-5,58}));
            this.AddState(83,new State(new int[]{44,84,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(84,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,85,-3,42,-5,58}));
            this.AddState(85,new State(new int[]{41,86,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(86,new State(-61));
            this.AddState(87,new State(new int[]{40,88}));
            this.AddState(88,new State(new int[]{129,89}));
            this.AddState(89,new State(new int[]{44,90}));
            this.AddState(90,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,91,-3,42,-5,58}));
            this.AddState(91,new State(new int[]{44,92,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(92,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,93,-3,42,-5,58}));
            this.AddState(93,new State(new int[]{44,94,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(94,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,95,-3,42,-5,58}));
            this.AddState(95,new State(new int[]{41,96,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(96,new State(-62));
            this.AddState(97,new State(new int[]{40,98}));
            this.AddState(98,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,99,-3,42,-5,58}));
            this.AddState(99,new State(new int[]{44,100,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(100,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,101,-3,42,-5,58}));
            this.AddState(101,new State(new int[]{41,102,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(102,new State(-63));
            this.AddState(103,new State(-50));
            this.AddState(104,new State(new int[]{42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35,41,-65,44,-65}));
            this.AddState(105,new State(-29));
            // After token 130 the parser picks an assignment form. Token 129 goes to state 170,
            // where 40 starts a function definition and 133 reduces the name to a plain variable.
            // Token 91 goes to state 177, which handles matrix element assignment.
            this.AddState(106,new State(new int[]{129,170,91,177},new int[]{-3,107}));
            this.AddState(107,new State(new int[]{133,108}));
            // After 130 variable 133, token 146 opens a drawing block (rule 21 or 22). Any other
            // statement start leads to rule 9, whose right side is a single statement.
            this.AddState(108,new State(new int[]{146,110,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,109,-2,10,-3,42,-5,58}));
            this.AddState(109,new State(-9));
            this.AddState(110,new State(new int[]{123,111}));
            this.AddState(111,new State(-3,new int[]{-8,112}));
            this.AddState(112,new State(new int[]{125,113,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            // A drawing block is closed by token 147 (rule 21). Token 126 here selects rule 22
            // instead, which only records ErrorMissingDrawingEnd.
            this.AddState(113,new State(new int[]{147,114,126,115}));
            this.AddState(114,new State(-21));
            this.AddState(115,new State(-22));
            this.AddState(116,new State(-3,new int[]{-8,117}));
            this.AddState(117,new State(new int[]{125,118,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            this.AddState(118,new State(-13));
            this.AddState(119,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,120,-3,42,-5,58}));
            this.AddState(120,new State(new int[]{136,121,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(121,new State(new int[]{123,122}));
            this.AddState(122,new State(-3,new int[]{-8,123}));
            this.AddState(123,new State(new int[]{125,124,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            // After the first if body, token 126 takes rule 15. Otherwise rule 32 starts an empty
            // elseif list before 138, 137 or 139 is read.
            this.AddState(124,new State(new int[]{126,169,138,-32,137,-32,139,-32},new int[]{-9,125}));
            // Token 138 ends a plain if (rule 14), 137 begins the else body (rule 16 or 17), and
            // 139 adds another elseif branch through states 163 to 168 and rule 33.
            this.AddState(125,new State(new int[]{138,126,137,127,139,163}));
            this.AddState(126,new State(-14));
            this.AddState(127,new State(new int[]{123,128}));
            this.AddState(128,new State(-3,new int[]{-8,129}));
            this.AddState(129,new State(new int[]{125,130,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            this.AddState(130,new State(new int[]{138,131,126,132}));
            this.AddState(131,new State(-16));
            this.AddState(132,new State(-17));
            this.AddState(133,new State(new int[]{40,134}));
            this.AddState(134,new State(new int[]{129,135}));
            this.AddState(135,new State(new int[]{133,136}));
            this.AddState(136,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,137,-3,42,-5,58}));
            this.AddState(137,new State(new int[]{141,138,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(138,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,139,-3,42,-5,58}));
            this.AddState(139,new State(new int[]{142,140,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(140,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,141,-3,42,-5,58}));
            this.AddState(141,new State(new int[]{41,142,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(142,new State(new int[]{123,143}));
            this.AddState(143,new State(-3,new int[]{-8,144}));
            this.AddState(144,new State(new int[]{125,145,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            // A for loop is closed by token 143 (rule 18); token 126 takes rule 19 instead.
            this.AddState(145,new State(new int[]{143,146,126,147}));
            this.AddState(146,new State(-18));
            this.AddState(147,new State(-19));
            this.AddState(148,new State(-20));
            this.AddState(149,new State(new int[]{40,150}));
            this.AddState(150,new State(new int[]{129,155,41,-34,44,-34},new int[]{-6,151}));
            this.AddState(151,new State(new int[]{41,152,44,153}));
            this.AddState(152,new State(-23));
            this.AddState(153,new State(new int[]{129,154}));
            this.AddState(154,new State(-36));
            this.AddState(155,new State(-35));
            this.AddState(156,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,157,-3,42,-5,58}));
            this.AddState(157,new State(new int[]{123,158,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(158,new State(-3,new int[]{-8,159}));
            this.AddState(159,new State(new int[]{125,160,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            // A while loop is closed by the same token 143 as a for loop (rule 24); token 126
            // takes rule 25 instead.
            this.AddState(160,new State(new int[]{143,161,126,162}));
            this.AddState(161,new State(-24));
            this.AddState(162,new State(-25));
            this.AddState(163,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,164,-3,42,-5,58}));
            this.AddState(164,new State(new int[]{136,165,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(165,new State(new int[]{123,166}));
            this.AddState(166,new State(-3,new int[]{-8,167}));
            this.AddState(167,new State(new int[]{125,168,126,7,40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,5,-2,10,-3,42,-5,58}));
            this.AddState(168,new State(-33));
            this.AddState(169,new State(-15));
            this.AddState(170,new State(new int[]{40,171,133,-37}));
            this.AddState(171,new State(new int[]{129,155,41,-34,44,-34},new int[]{-6,172}));
            this.AddState(172,new State(new int[]{41,173,44,153}));
            // A function definition can carry the optional-parameter section before 133. Without
            // token 152, rule 26 supplies an empty section.
            this.AddState(173,new State(new int[]{152,48,133,-26},new int[]{-10,174}));
            this.AddState(174,new State(new int[]{133,175}));
            this.AddState(175,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,176,-2,10,-3,42,-5,58}));
            this.AddState(176,new State(-10));
            this.AddState(177,new State(new int[]{129,178}));
            this.AddState(178,new State(new int[]{44,179}));
            this.AddState(179,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,180,-3,42,-5,58}));
            // States 177 to 188 read element assignments. A second index before 93 leads to rule
            // 11; closing with 93 after one index leads to state 186 and rule 12.
            this.AddState(180,new State(new int[]{44,181,93,186,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(181,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97},new int[]{-2,182,-3,42,-5,58}));
            this.AddState(182,new State(new int[]{93,183,42,11,47,13,43,15,45,17,159,19,160,21,161,23,162,25,163,27,164,29,158,31,156,33,155,35}));
            this.AddState(183,new State(new int[]{133,184}));
            this.AddState(184,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,185,-2,10,-3,42,-5,58}));
            this.AddState(185,new State(-11));
            this.AddState(186,new State(new int[]{133,187}));
            this.AddState(187,new State(new int[]{40,37,45,40,129,43,128,59,131,61,132,62,91,68,157,75,149,77,150,87,151,97,130,106,123,116,135,119,140,133,144,148,134,149,145,156,10,-7},new int[]{-7,188,-2,10,-3,42,-5,58}));
            this.AddState(188,new State(-12));

            // Rule n sits at index n, matching both the negative reduce actions in the states and
            // the case numbers in DoAction; index 0 is unused. Each Rule gives its left
            // nonterminal as -k and its right-hand symbols, nonterminals negative and terminals
            // positive. The right-hand length sets how many stack entries a reduction pops, which
            // is why DoAction uses offsets such as Depth - 8.
            this.InitRules(new Rule[] {
                null,
                new Rule(-13, new int[]{-1,127}), 
                new Rule(-1, new int[]{-8,148}), 
                new Rule(-8,new int[]{}), 
                new Rule(-8, new int[]{-8,-7,10}), 
                new Rule(-8, new int[]{-8,126,10}), 
                new Rule(-8, new int[]{-8,126,148}), 
                new Rule(-7,new int[]{}), 
                new Rule(-7, new int[]{-2}), 
                new Rule(-7, new int[]{130,-3,133,-7}), 
                new Rule(-7, new int[]{130,129,40,-6,41,-10,133,-7}), 
                new Rule(-7, new int[]{130,91,129,44,-2,44,-2,93,133,-7}), 
                new Rule(-7, new int[]{130,91,129,44,-2,93,133,-7}), 
                new Rule(-7, new int[]{123,-8,125}), 
                new Rule(-7, new int[]{135,-2,136,123,-8,125,-9,138}), 
                new Rule(-7, new int[]{135,-2,136,123,-8,125,126}), 
                new Rule(-7, new int[]{135,-2,136,123,-8,125,-9,137,123,-8,125,138}), 
                new Rule(-7, new int[]{135,-2,136,123,-8,125,-9,137,123,-8,125,126}), 
                new Rule(-7, new int[]{140,40,129,133,-2,141,-2,142,-2,41,123,-8,125,143}), 
                new Rule(-7, new int[]{140,40,129,133,-2,141,-2,142,-2,41,123,-8,125,126}), 
                new Rule(-7, new int[]{144}), 
                new Rule(-7, new int[]{130,-3,133,146,123,-8,125,147}), 
                new Rule(-7, new int[]{130,-3,133,146,123,-8,125,126}), 
                new Rule(-7, new int[]{134,40,-6,41}), 
                new Rule(-7, new int[]{145,-2,123,-8,125,143}), 
                new Rule(-7, new int[]{145,-2,123,-8,125,126}), 
                new Rule(-10,new int[]{}), 
                new Rule(-10, new int[]{152,40,-11,41,153}), 
                new Rule(-11,new int[]{}), 
                new Rule(-11, new int[]{-12}), 
                new Rule(-11, new int[]{-11,44,-12}), 
                new Rule(-12, new int[]{129,154,-2}), 
                new Rule(-9,new int[]{}), 
                new Rule(-9, new int[]{-9,139,-2,136,123,-8,125}), 
                new Rule(-6,new int[]{}), 
                new Rule(-6, new int[]{129}), 
                new Rule(-6, new int[]{-6,44,129}), 
                new Rule(-3, new int[]{129}), 
                new Rule(-2, new int[]{40,-2,41}), 
                new Rule(-2, new int[]{-2,42,-2}), 
                new Rule(-2, new int[]{-2,47,-2}), 
                new Rule(-2, new int[]{-2,43,-2}), 
                new Rule(-2, new int[]{-2,45,-2}), 
                new Rule(-2, new int[]{45,-2}), 
                new Rule(-2, new int[]{-3}), 
                new Rule(-2, new int[]{-5}), 
                new Rule(-2, new int[]{129,40,-4,41,-10}), 
                new Rule(-2, new int[]{131}), 
                new Rule(-2, new int[]{132,40,-4,41}), 
                new Rule(-2, new int[]{91,-2,44,-2,44,-2,93}), 
                new Rule(-2, new int[]{91,-2,44,-2,93}), 
                new Rule(-2, new int[]{-2,159,-2}), 
                new Rule(-2, new int[]{-2,160,-2}), 
                new Rule(-2, new int[]{-2,161,-2}), 
                new Rule(-2, new int[]{-2,162,-2}), 
                new Rule(-2, new int[]{-2,163,-2}), 
                new Rule(-2, new int[]{-2,164,-2}), 
                new Rule(-2, new int[]{-2,158,-2}), 
                new Rule(-2, new int[]{157,-2}), 
                new Rule(-2, new int[]{-2,156,-2}), 
                new Rule(-2, new int[]{-2,155,-2}), 
                new Rule(-2, new int[]{149,40,129,44,-2,44,-2,44,-2,41}), 
                new Rule(-2, new int[]{150,40,129,44,-2,44,-2,44,-2,41}), 
                new Rule(-2, new int[]{151,40,-2,44,-2,41}), 
                new Rule(-4,new int[]{}), 
                new Rule(-4, new int[]{-2}), 
                new Rule(-4, new int[]{-4,44,-2}), 
                new Rule(-5, new int[]{128}), 
                new Rule(-5, new int[]{128,126}), 
            });
            // The name at index k belongs to nonterminal -k, so -2 is expression and -8 is
            // statements; this mapping makes the rule list above readable.
            this.InitNonTerminals(new string[] {
                "", "program", "expression", "variable", "expressions", 
                "number", "param_list", "statement", "statements", "elseif_list", 
                "opt_params", "opt_param_list", "opt_param", "$accept"
            });
        }

        /// <summary>
        /// Builds the semantic value of the rule just reduced, with rule numbers as case labels.
        /// Its inputs sit on the value and location stacks with the rule's first symbol at Depth -
        /// n. The result goes into the CurrentSemanticValue field that matches the left
        /// nonterminal, such as lstatVal, statVal, eVal or leVal. Rule 1 has no case here.
        /// </summary>
        protected override void DoAction(int action)
        {
            switch (action)
            {
                // The rule is statements 148, so statements is at Depth - 2. This is the only
                // place prog is set.
                case 2:
                    {
                        prog = statement_block.NewStatements(ValueStack[ValueStack.Depth - 2].lstatVal);
                    }
                    break;
                // Every statements list starts from this empty list and grows through rule 4, 5 or
                // 6.
                case 3:
                    {
                        CurrentSemanticValue.lstatVal = FSharpList<statement_line>.Empty;
                    }
                    break;
                // The rule is statements statement 10, so the new statement is at Depth - 2 and
                // the list so far at Depth - 3. Appending at the end keeps source order, so unlike
                // the lists built with Cons elsewhere this one needs no reversal. Each append
                // copies the existing list.
                case 4:
                    {
                        FSharpList<statement_line> x = FSharpList<statement_line>.Cons(ValueStack[ValueStack.Depth - 2].statVal, FSharpList<statement_line>.Empty);
                        CurrentSemanticValue.lstatVal = ListModule.Append<statement_line>(ValueStack[ValueStack.Depth - 3].lstatVal, x);
                    }
                    break;
                case 5:
                    {
                        // Recovery rule statements 126 10 keeps the statements before the bad line
                        // and drops the bad line. yyerrok then lets the base class report the next
                        // error at once.
                        CurrentSemanticValue.lstatVal = ValueStack[ValueStack.Depth - 3].lstatVal;

                        this.yyerrok();

                        // With no stored message, a generic ErrorUnknown is built from the line
                        // and token of the 126 symbol at Depth - 2, using that token as both start
                        // and end.
                        if (this.message == null)
                            this.RaiseParserError(new ErrorUnknown(LocationStack[LocationStack.Depth - 2].LineId,
                                               LocationStack[LocationStack.Depth - 2].TokenId, LocationStack[LocationStack.Depth - 2].TokenId));
                        else
                        {
                            // A message stored by an error production is used instead of the
                            // generic one, then cleared so it is reported only once.
                            this.RaiseParserError(this.message);
                            this.message = null;
                        }
                    }
                    break;
                case 6:
                    {
                        // Same recovery at the end of input (statements 126 148). Unlike rule 5,
                        // nothing is raised here when no message was stored.
                        CurrentSemanticValue.lstatVal = ValueStack[ValueStack.Depth - 3].lstatVal;

                        this.yyerrok();

                        if (this.message == null)
                            return;

                        this.RaiseParserError(this.message);
                        this.message = null;
                    }
                    break;
                case 7:
                    {
                        // An empty line becomes a NoStatament with an empty line id, so each line
                        // ending in token 10 adds one statement_line.
                        CurrentSemanticValue.statVal = new statement_line(statement.NoStatament, string.Empty);
                    }
                    break;
                case 8:
                    {
                        // The statement takes its line id from the expression's own location.
                        CurrentSemanticValue.statVal = new statement_line(statement.NewExpr(ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 1].LineId);
                    }
                    break;
                case 9:
                    {
                        // For the rule 130 variable 133 statement, the body statement is wrapped
                        // in a one-element block. The variable's name, token and line come from
                        // Depth - 3, and the whole line takes the line of the leading 130 at Depth
                        // - 4.
                        FSharpList<statement_line> x= FSharpList<statement_line>.Cons(ValueStack[ValueStack.Depth - 1].statVal, FSharpList<statement_line>.Empty);
                        statement_block stat_block = statement_block.NewStatements(x);
                        CurrentSemanticValue.statVal = new statement_line(statement.NewAssignVar(ValueStack[ValueStack.Depth - 3].sVal, LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 3].LineId,
                                                                          stat_block), LocationStack[LocationStack.Depth - 4].LineId); 
                    }
                    break;
                case 10:
                    {
                        // Function definition, a rule of length 8. The name is at Depth - 7, the
                        // parameter names at Depth - 5, the optional parameters at Depth - 3 and
                        // the body statement at Depth - 1, which is wrapped in a one-element
                        // block.
                        FSharpList<statement_line> x = FSharpList<statement_line>.Cons(ValueStack[ValueStack.Depth - 1].statVal, FSharpList<statement_line>.Empty);
                        statement_block stat_block = statement_block.NewStatements(x);

                        FSharpList<Tuple<string, Guid, Guid, expression_block>> lpv = ValueStack[ValueStack.Depth - 3].loVal.Value;

                        // Rule 36 builds the parameter names by prepending, so Reverse restores
                        // written order: for names a, b, c the list arrives as [c; b; a]. The name
                        // token id fills both location arguments.
                        CurrentSemanticValue.statVal = new statement_line(statement.NewAssignFunc(ValueStack[ValueStack.Depth - 7].sVal, LocationStack[LocationStack.Depth - 7].TokenId, LocationStack[LocationStack.Depth - 7].TokenId,
                                                      ListModule.Reverse<string>(ValueStack[ValueStack.Depth - 5].lsVal), lpv, stat_block), LocationStack[LocationStack.Depth - 8].LineId);
                    }
                    break;
                case 11:
                    {
                        // Two-index element assignment, a rule of length 10: the name is at Depth
                        // - 8, the indexes at Depth - 6 and Depth - 4, then the assigned
                        // statement. The result is an expression statement that spans from the
                        // name token to the closing 93 at Depth - 3.
                        FSharpList<statement_line> x = FSharpList<statement_line>.Cons(ValueStack[ValueStack.Depth - 1].statVal, FSharpList<statement_line>.Empty);
                        statement_block stat_block = statement_block.NewStatements(x);
                        CurrentSemanticValue.statVal = new statement_line(statement.NewExpr(new expression_block(expression.NewAssignMatriceElement(ValueStack[ValueStack.Depth - 8].sVal, ValueStack[ValueStack.Depth - 6].eVal,
                                                                          ValueStack[ValueStack.Depth - 4].eVal, stat_block), LocationStack[LocationStack.Depth - 8].TokenId, LocationStack[LocationStack.Depth - 3].TokenId)), LocationStack[LocationStack.Depth - 10].LineId);
                    }
                    break;
                case 12:
                    {
                        // One-index form of rule 11, of length 8. The missing second index is
                        // filled with the number 1 at the name token's location, so the node has
                        // the same three-part shape as in rule 11.
                        FSharpList<statement_line> x = FSharpList<statement_line>.Cons(ValueStack[ValueStack.Depth - 1].statVal, FSharpList<statement_line>.Empty);
                        statement_block stat_block = statement_block.NewStatements(x);
                        expression_block expr_block = new expression_block(expression.NewNum(1d), LocationStack[LocationStack.Depth - 6].TokenId, LocationStack[LocationStack.Depth - 6].TokenId);
                        CurrentSemanticValue.statVal = new statement_line(statement.NewExpr(new expression_block(expression.NewAssignMatriceElement(ValueStack[ValueStack.Depth - 6].sVal, ValueStack[ValueStack.Depth - 4].eVal,
                                                                          expr_block, stat_block), LocationStack[LocationStack.Depth - 6].TokenId,  LocationStack[LocationStack.Depth - 3].TokenId)), LocationStack[LocationStack.Depth - 8].LineId);
                    }
                    break;
                case 13:
                    {
                        // A braced group becomes a nested StatementBlock, placed at the line of
                        // its inner statements.
                        CurrentSemanticValue.statVal = new statement_line(statement.NewStatementBlock(statement_block.NewStatements(ValueStack[ValueStack.Depth - 2].lstatVal)), LocationStack[LocationStack.Depth - 2].LineId);
                    }
                    break;
                case 14:
                    {
                        // If with optional elseif branches, a rule of length 8. The elseif_list at
                        // Depth - 2 is a List<ElseIfBlock> in written order, built by rule 33.
                        expression_block if_expr = ValueStack[ValueStack.Depth - 7].eVal;
                        FSharpList<statement_line> x1 = ValueStack[ValueStack.Depth - 4].lstatVal;
                        List<ElseIfBlock> elseif_seq = ValueStack[ValueStack.Depth - 2].leibVal;
                        statement_line last_else = null;
                        FSharpList<statement_line> prev_else = FSharpList<statement_line>.Empty;

                        // With no elseif branches the result is a plain IfThen. Otherwise the
                        // branches are folded into a chain of else blocks.
                        if (elseif_seq.Count > 0)
                        {
                            // List.Reverse works in place, so the loop starts with the last
                            // branch. This also reorders the list object that sits on the value
                            // stack.
                            elseif_seq.Reverse();

                            foreach (ElseIfBlock item in elseif_seq)
                            {
                                // The last branch has nothing after it and becomes IfThen. Each
                                // earlier branch becomes IfThenElse with the chain built so far as
                                // its else. For if A elseif B elseif C, reversal gives [C, B]: C
                                // yields IfThen(C), then B yields IfThenElse(B, ..., [IfThen(C)]).
                                if (prev_else.IsEmpty)
                                    last_else = new statement_line(statement.NewIfThen(item.Expression, statement_block.NewStatements(item.Stataments)), LocationStack[LocationStack.Depth - 8].LineId);
                                else
                                    last_else = new statement_line(statement.NewIfThenElse(item.Expression, statement_block.NewStatements(item.Stataments),
                                                                        statement_block.NewStatements(prev_else)), LocationStack[LocationStack.Depth - 8].LineId);

                                // The chain is kept as a one-element list so that NewStatements
                                // can wrap it as the next else block.
                                prev_else = FSharpList<statement_line>.Cons(last_else, FSharpList<statement_line>.Empty);
                            }

                            // The outer if takes the whole chain as its else. For the example
                            // above this gives IfThenElse(A, ..., [the B node]), all at the line
                            // of the leading 135.
                            CurrentSemanticValue.statVal = new statement_line(statement.NewIfThenElse(if_expr, statement_block.NewStatements(x1),
                                statement_block.NewStatements(prev_else)), LocationStack[LocationStack.Depth - 8].LineId);
                        }
                        else
                            CurrentSemanticValue.statVal = new statement_line(statement.NewIfThen(if_expr, statement_block.NewStatements(x1)), LocationStack[LocationStack.Depth - 8].LineId);
                    }
                    break;
                case 15:
                    {
                        // Only records the message, at the opening 135 seven symbols down; rule 5
                        // or 6 raises it once recovery completes.
                        message = new ErrorMissingEndIf(LocationStack[LocationStack.Depth - 7].LineId);
                    }
                    break;
                case 16:
                    {
                        // Same folding as rule 14, but seeded with the final else body x2, so even
                        // the last elseif gets an else branch. For if A elseif B else E, x2 starts
                        // as E, B becomes IfThenElse(B, ..., E), and the outer node is
                        // IfThenElse(A, ..., [the B node]). With no elseif branches the loop does
                        // nothing and x2 stays E.
                        expression_block if_expr = ValueStack[ValueStack.Depth - 11].eVal;
                        FSharpList<statement_line> x1 = ValueStack[ValueStack.Depth - 8].lstatVal;
                        List<ElseIfBlock> elseif_seq = ValueStack[ValueStack.Depth - 6].leibVal;
                        FSharpList<statement_line> x2 = ValueStack[ValueStack.Depth - 3].lstatVal;

                        elseif_seq.Reverse();

                        foreach (ElseIfBlock item in elseif_seq)
                        {
                            statement_line curr_else = new statement_line(statement.NewIfThenElse(item.Expression, statement_block.NewStatements(item.Stataments),
                                                       statement_block.NewStatements(x2)), LocationStack[LocationStack.Depth - 12].LineId);
                            x2 = FSharpList<statement_line>.Cons(curr_else, FSharpList<statement_line>.Empty);
                        }

                        CurrentSemanticValue.statVal = new statement_line(statement.NewIfThenElse(if_expr, statement_block.NewStatements(x1),
                                                      statement_block.NewStatements(x2)), LocationStack[LocationStack.Depth - 12].LineId);
                    }
                    break;
                case 17:
                    {
                        // Recorded at the line of the opening 135, twelve symbols down, for rule 5
                        // or 6 to raise.
                        message = new ErrorMissingEndIf(LocationStack[LocationStack.Depth - 12].LineId);
                    }
                    break;
                case 18:
                    {
                        // For loop, a rule of length 14. The loop variable is at Depth - 12, the
                        // three expressions after it at Depth - 10, Depth - 8 and Depth - 6, and
                        // the body at Depth - 3. The line comes from the leading 140 at Depth -
                        // 14.
                        string var = ValueStack[ValueStack.Depth - 12].sVal;
                        expression_block expr1 = ValueStack[ValueStack.Depth - 10].eVal;
                        expression_block expr2 = ValueStack[ValueStack.Depth - 8].eVal;
                        expression_block expr3 = ValueStack[ValueStack.Depth - 6].eVal;
                        FSharpList<statement_line> x = ValueStack[ValueStack.Depth - 3].lstatVal;

                        CurrentSemanticValue.statVal = new statement_line(statement.NewFor(var, expr1, expr2, expr3, statement_block.NewStatements(x)), LocationStack[LocationStack.Depth - 14].LineId);
                    }
                    break;
                case 19:
                    {
                        // A for loop missing its closing token records ErrorMissingNext for rule 5
                        // or 6 to report.
                        message = new ErrorMissingNext(LocationStack[LocationStack.Depth - 14].LineId);
                    }
                    break;
                case 20:
                    {
                        // Break carries nothing but the line of its token.
                        CurrentSemanticValue.statVal = new statement_line(statement.Break, LocationStack[LocationStack.Depth - 1].LineId);
                    }
                    break;
                case 21:
                    {
                        // Drawing block: its statements are wrapped in a Drawing statement, which
                        // is placed in a one-element block. That block is assigned to the
                        // variable, but with Constants.drawing_prefix put in front of the name, so
                        // the assigned name differs from the plain variable name.
                        statement_line x = new statement_line(statement.NewDrawing(statement_block.NewStatements(ValueStack[ValueStack.Depth - 3].lstatVal)), LocationStack[LocationStack.Depth - 3].LineId);
                        FSharpList<statement_line> xx = FSharpList<statement_line>.Cons(x, FSharpList<statement_line>.Empty);
                        statement_block stat_block = statement_block.NewStatements(xx);

                        CurrentSemanticValue.statVal = new statement_line(statement.NewAssignVar(Constants.drawing_prefix + ValueStack[ValueStack.Depth - 7].sVal, LocationStack[LocationStack.Depth - 7].TokenId,
                                                       LocationStack[LocationStack.Depth - 7].LineId, stat_block), LocationStack[LocationStack.Depth - 8].LineId);
                    }
                    break;
                case 22:
                    {
                        // Missing drawing end, recorded at the line of the leading 130.
                        message = new ErrorMissingDrawingEnd(LocationStack[LocationStack.Depth - 8].LineId);
                    }
                    break;
                case 23:
                    {
                        // Declares the names collected by rules 34 to 36, at the line of the
                        // leading 134 at Depth - 4; the list is passed in the order those rules
                        // built it.
                        CurrentSemanticValue.statVal = new statement_line(statement.NewDefVar(ValueStack[ValueStack.Depth - 2].lsVal), LocationStack[LocationStack.Depth - 4].LineId);
                    }
                    break;
                case 24:
                    {
                        // While loop, a rule of length 6: the condition is at Depth - 5 and the
                        // body at Depth - 3.
                        CurrentSemanticValue.statVal = new statement_line(statement.NewWhile(ValueStack[ValueStack.Depth - 5].eVal, statement_block.NewStatements(ValueStack[ValueStack.Depth - 3].lstatVal)), LocationStack[LocationStack.Depth - 6].LineId);
                    }
                    break;
                case 25:
                    {
                        // A while loop missing its closing token reports ErrorMissingNext, the
                        // same message as a for loop.
                        message = new ErrorMissingNext(LocationStack[LocationStack.Depth - 6].LineId);
                    }
                    break;
                case 26:
                    {
                        // No optional-parameter section: an empty list, still wrapped in
                        // OptParams, so rules 10 and 46 can read .Value without a null check.
                        CurrentSemanticValue.loVal = new OptParams()
                        {
                            Value = FSharpList<Tuple<string, Guid, Guid, expression_block>>.Empty
                        };
                    }
                    break;
                case 27:
                    {
                        // For the section 152 40 opt_param_list 41 153, the list at Depth - 3 is
                        // passed on unchanged.
                        CurrentSemanticValue.loVal = ValueStack[ValueStack.Depth - 3].loVal;
                    }
                    break;
                case 28:
                    {
                        // Empty brackets give an empty list, again wrapped so that .Value is never
                        // null.
                        CurrentSemanticValue.loVal = new OptParams()
                        {
                            Value = FSharpList<Tuple<string, Guid, Guid, expression_block>>.Empty
                        };
                    }
                    break;
                case 29:
                    {
                        // The first entry turns the tuple from rule 31 into a one-element list.
                        CurrentSemanticValue.loVal = new OptParams()
                        {
                            Value = FSharpList<Tuple<string, Guid, Guid, expression_block>>.Cons(ValueStack[ValueStack.Depth - 1].oVal.Value, FSharpList<Tuple<string, Guid, Guid, expression_block>>.Empty)
                        };
                    }
                    break;
                case 30:
                    {
                        // Each further entry is prepended to the list, so p1, p2, p3 are held as
                        // [p3; p2; p1].
                        CurrentSemanticValue.loVal = new OptParams()
                        {
                            Value = FSharpList<Tuple<string, Guid, Guid, expression_block>>.Cons(ValueStack[ValueStack.Depth - 1].oVal.Value, ValueStack[ValueStack.Depth - 3].loVal.Value)
                        };
                    }
                    break;
                case 31:
                    {
                        // For the rule 129 154 expression, the name comes from Depth - 3, its
                        // token id goes into both Guid slots, and the default value comes from
                        // Depth - 1.
                        CurrentSemanticValue.oVal = new OptParam()
                        {
                            Value = new Tuple<string, Guid, Guid, expression_block>(ValueStack[ValueStack.Depth - 3].sVal, LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 3].TokenId, ValueStack[ValueStack.Depth - 1].eVal)
                        };
                    }
                    break;
                case 32:
                    {
                        // Creates a new mutable list for each if statement's elseif branches.
                        CurrentSemanticValue.leibVal = new List<ElseIfBlock>();
                    }
                    break;
                case 33:
                    {
                        // The list at Depth - 7 is extended and passed up as the same object, so
                        // the branches stay in written order until rules 14 and 16 reverse it.
                        ValueStack[ValueStack.Depth - 7].leibVal.Add(new ElseIfBlock()
                        {
                            Expression = ValueStack[ValueStack.Depth - 5].eVal,
                            Stataments = ValueStack[ValueStack.Depth - 2].lstatVal
                        });

                        CurrentSemanticValue.leibVal = ValueStack[ValueStack.Depth - 7].leibVal;
                    }
                    break;
                case 34:
                    {
                        // No names, used for empty parentheses in definitions and declarations.
                        CurrentSemanticValue.lsVal = FSharpList<string>.Empty;
                    }
                    break;
                case 35:
                    {
                        CurrentSemanticValue.lsVal = FSharpList<string>.Cons(ValueStack[ValueStack.Depth - 1].sVal, FSharpList<string>.Empty);
                    }
                    break;
                case 36:
                    {
                        // Names are prepended, so a, b, c is held as [c; b; a]; rule 10 reverses
                        // it.
                        CurrentSemanticValue.lsVal = FSharpList<string>.Cons(ValueStack[ValueStack.Depth - 1].sVal, ValueStack[ValueStack.Depth - 3].lsVal);
                    }
                    break;
                case 37:
                    {
                        // A variable keeps the name string of its token unchanged.
                        CurrentSemanticValue.sVal = ValueStack[ValueStack.Depth - 1].sVal;
                    }
                    break;
                case 38:
                    {
                        // Parentheses add no node, and the inner expression keeps its own location
                        // rather than that of the parentheses.
                        CurrentSemanticValue.eVal = ValueStack[ValueStack.Depth - 2].eVal;
                    }
                    break;
                case 39:
                    {
                        // Binary rules 39 to 42 and 51 to 60 share one shape: operands at Depth -
                        // 3 and Depth - 1, with the node spanning from the left operand's TokenId
                        // to the right operand's.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewProd(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 40:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewFrac(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 41:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewAdd(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 42:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewSub(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 43:
                    {
                        // The span starts at the operator token at Depth - 2, because the rule is
                        // 45 expression.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewNeg(ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 2].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 44:
                    {
                        // Leaf nodes use the same token id as both start and end.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewVar(ValueStack[ValueStack.Depth - 1].sVal), LocationStack[LocationStack.Depth - 1].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 45:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewNum(ValueStack[ValueStack.Depth - 1].dVal), LocationStack[LocationStack.Depth - 1].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 46:
                    {
                        FSharpList<Tuple<string, Guid, Guid, expression_block>> lpv = ValueStack[ValueStack.Depth - 1].loVal.Value;
                        // Call, a rule of length 5. The name is at Depth - 5, and the arguments at
                        // Depth - 3 are reversed into written order because rule 66 prepends them.
                        // The optional parameters at Depth - 1 are used as built.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewFunc(ValueStack[ValueStack.Depth - 5].sVal, ListModule.Reverse<expression_block>(ValueStack[ValueStack.Depth - 3].leVal), lpv), LocationStack[LocationStack.Depth - 5].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 47:
                    {
                        // Text node taken from the string value of token 131.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewText(ValueStack[ValueStack.Depth - 1].sVal), LocationStack[LocationStack.Depth - 1].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 48:
                    {
                        // Matrix literal: the dimensions come from the matrice value of token 132
                        // at Depth - 4. The elements come from the expression list, reversed into
                        // written order.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewMatrice(ValueStack[ValueStack.Depth - 4].matrice.Rows, ValueStack[ValueStack.Depth - 4].matrice.Columns, ListModule.Reverse<expression_block>(ValueStack[ValueStack.Depth - 2].leVal)), LocationStack[LocationStack.Depth - 4].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 49:
                    {
                        // Three-part bracket form, a rule of length 7: the parts are at Depth - 6,
                        // Depth - 4 and Depth - 2, and the span runs from the opening 91 to the
                        // closing 93.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewMatriceElement(ValueStack[ValueStack.Depth - 6].eVal, ValueStack[ValueStack.Depth - 4].eVal, ValueStack[ValueStack.Depth - 2].eVal), LocationStack[LocationStack.Depth - 7].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 50:
                    {
                        // Two-part form: the third argument defaults to the number 1, located over
                        // the whole bracket, so MatriceElement always receives three expressions.
                        expression_block from = new expression_block(expression.NewNum(1d), LocationStack[LocationStack.Depth - 5].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                        CurrentSemanticValue.eVal = new expression_block(expression.NewMatriceElement(ValueStack[ValueStack.Depth - 4].eVal, ValueStack[ValueStack.Depth - 2].eVal, from), LocationStack[LocationStack.Depth - 5].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 51:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewEqual(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 52:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewNotEqual(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 53:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewGreaterThan(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 54:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewLessThan(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 55:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewGreaterThanOrEqual(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 56:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewLessThanOrEqual(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 57:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewXor(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 58:
                    {
                        // Not spans from its operator token at Depth - 2 to the end of its
                        // operand.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewNot(ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 2].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 59:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewAnd(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 60:
                    {
                        CurrentSemanticValue.eVal = new expression_block(expression.NewOr(ValueStack[ValueStack.Depth - 3].eVal, ValueStack[ValueStack.Depth - 1].eVal), LocationStack[LocationStack.Depth - 3].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 61:
                    {
                        // Summation, a rule of length 10. The index name is at Depth - 8 and the
                        // three expressions at Depth - 6, Depth - 4 and Depth - 2. The span runs
                        // from the leading 149 to the closing 41.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewSummation(ValueStack[ValueStack.Depth - 8].sVal, ValueStack[ValueStack.Depth - 6].eVal, ValueStack[ValueStack.Depth - 4].eVal, ValueStack[ValueStack.Depth - 2].eVal), LocationStack[LocationStack.Depth - 10].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 62:
                    {
                        // Production has the same layout as Summation but starts with token 150.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewProduction(ValueStack[ValueStack.Depth - 8].sVal, ValueStack[ValueStack.Depth - 6].eVal, ValueStack[ValueStack.Depth - 4].eVal, ValueStack[ValueStack.Depth - 2].eVal), LocationStack[LocationStack.Depth - 10].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 63:
                    {
                        // Column takes the two expressions at Depth - 4 and Depth - 2, with its
                        // span starting at token 151 at Depth - 6.
                        CurrentSemanticValue.eVal = new expression_block(expression.NewColumn(ValueStack[ValueStack.Depth - 4].eVal, ValueStack[ValueStack.Depth - 2].eVal), LocationStack[LocationStack.Depth - 6].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
                case 64:
                    {
                        // Empty list, which lets a call or a matrix literal have no elements.
                        CurrentSemanticValue.leVal = FSharpList<expression_block>.Empty;
                    }
                    break;
                case 65:
                    {
                        CurrentSemanticValue.leVal = FSharpList<expression_block>.Cons(ValueStack[ValueStack.Depth - 1].eVal, FSharpList<expression_block>.Empty);
                    }
                    break;
                case 66:
                    {
                        // Each further element is prepended, so the list stays reversed until
                        // rules 46 and 48 reverse it back.
                        CurrentSemanticValue.leVal = FSharpList<expression_block>.Cons(ValueStack[ValueStack.Depth - 1].eVal, ValueStack[ValueStack.Depth - 3].leVal);
                    }
                    break;
                case 67:
                    {
                        // A number keeps the numeric value of its token.
                        CurrentSemanticValue.dVal = ValueStack[ValueStack.Depth - 1].dVal;
                    }
                    break;
                case 68:
                    {
                        // A number followed by 126 records ErrorIncorrectNumberFormat spanning
                        // both tokens. No value is assigned here, and the message waits for rule 5
                        // or 6.
                        message = new ErrorIncorrectNumberFormat(LocationStack[LocationStack.Depth - 2].LineId, LocationStack[LocationStack.Depth - 2].TokenId, LocationStack[LocationStack.Depth - 1].TokenId);
                    }
                    break;
            }
        }

        /// <summary>
        /// Gives a printable name for a terminal number: an alias if aliasses has one, the Tokens
        /// enum name if the enum defines the value, otherwise the number cast to a char through
        /// CharToString. Enum ToString returns plain digits for an undefined value, so comparing
        /// with the invariant-culture digit string shows whether a name exists.
        /// </summary>
        protected override string TerminalToString(int terminal)
        {
            if (aliasses != null && aliasses.ContainsKey(terminal))
                return aliasses[terminal];
            else if (((Tokens)terminal).ToString() != terminal.ToString(System.Globalization.CultureInfo.InvariantCulture))
                return ((Tokens)terminal).ToString();
            else
                return CharToString((char)terminal);
        }
    }
}
