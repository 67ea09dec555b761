/*
 * Turns a small C-like expression language into a System.Linq.Expressions tree using Sprache
 * parser combinators, then compiles it into a parameterless delegate. PrivateClass builds one
 * parser per precedence level: literals and identifiers, then postfix, unary, binary, conditional
 * and assignment levels, up to the comma operator. Each level chains its operators over the level
 * below. Identifiers are resolved through IEnvironment while parsing, so ROM image fields and
 * property containers are embedded as constants, and their values are read or written only when
 * the delegate runs. Integers are long throughout, and MakeBinaryEx sends shifts and commas to
 * helper methods and blocks.
 */
using Sprache;
using System;
using System.Reflection;
using System.Linq;
using System.Linq.Expressions;

namespace ToolLib.Model.Expression
{
    using Expression = System.Linq.Expressions.Expression;

    public partial class ExpressionParser
    {
        /// <summary>
        /// Holds every parser and the environment, built once in the constructor; replacing
        /// Environment later affects only parses made afterwards.
        /// </summary>
        public PrivateClass Private;

        /// <summary>
        /// The environment may be null here; parsing then still works for literal-only input, but
        /// any identifier throws ParseException.
        /// </summary>
        public ExpressionParser( IEnvironment environment)
        {
            this.Private = new PrivateClass(environment);
        }

        public IEnvironment Environment
        {
            get { return Private.Environment; }
            set { Private.Environment = value; }
        }

        /// <summary>
        /// End() rejects leftover text, so "1 2" fails instead of returning 1. The lambda has no
        /// parameters and its return type is the body's type: "1 + 2" yields a delegate returning
        /// long 3, and "1, true" one returning true. Callers must cast it or use DynamicInvoke.
        /// </summary>
        public Delegate Parse(string str)
        {
            return Expression.Lambda(
                Private.CommaExpression.End().Parse(str)
              , new ParameterExpression[] { }
              ).Compile();
        }

        /// <summary>
        /// Unlike Parse, this gives the top-level grammar without End() and without compiling, so
        /// it can be combined into other Sprache parsers; it still resolves identifiers through the
        /// current environment.
        /// </summary>
        public Parser<Expression> CommaExpressionParser
        {
            get
            {
                return Private.CommaExpression;
            }
        }

        public class PrivateClass
        {
            /// <summary>
            /// Consulted for each identifier during parsing, not when a compiled delegate runs.
            /// </summary>
            public IEnvironment Environment;

            #region Constant

            public readonly Parser<Expression> BooleanLiteral;

            public readonly Parser<Expression> DecIntegerLiteral;

            public readonly Parser<Expression> PrefixHexIntegerLiteral;

            public readonly Parser<Expression> BinIntegerLiteral;

            public readonly Parser<Expression> IntegerLiteral;

            public readonly Parser<Expression> SingleQuotedStringLiteral;

            public readonly Parser<Expression> DoubleQuotedStringLiteral;

            public readonly Parser<Expression> StringLiteral;
            #endregion

            #region Identifier
            public readonly Parser<string> IdentifierString;
            /// <summary>
            /// Reads a backtick-quoted name in parentheses, e.g. (`my field`) yields "my field".
            /// Any character but a backtick is allowed, so names outside the identifier pattern can
            /// be reached through ID(...).
            /// </summary>
            public readonly Parser<string> IdLiteralWithoutId;
            public readonly Parser<Expression> Identifier;
            #endregion

            #region Postfix
            /// <summary>
            /// Typed object so both operand classes fit one Or; MakePostfixExpression tells them
            /// apart by type.
            /// </summary>
            public readonly Parser<object> PostfixOp_Section;

            public readonly Parser<object> PostfixOp_Property;

            public readonly Parser<object> PostfixOp;

            public readonly Parser<Expression> IdOp;
            #endregion

            #region Operators
            public readonly Parser<ExpressionType> UnaryOp;

            public readonly Parser<ExpressionType> MultiplyOp;

            public readonly Parser<ExpressionType> DivideOp;

            public readonly Parser<ExpressionType> ModuloOp;

            public readonly Parser<ExpressionType> MultiplicativeOp;

            public readonly Parser<ExpressionType> AddOp;

            public readonly Parser<ExpressionType> SubtructOp;

            public readonly Parser<ExpressionType> AdditiveOp;

            public readonly Parser<ExpressionType> LeftShiftOp;

            public readonly Parser<ExpressionType> RightShiftOp;

            public readonly Parser<ExpressionType> ShiftOp;

            public readonly Parser<ExpressionType> LessThanOp;

            public readonly Parser<ExpressionType> LessThanOrEqualOp;

            public readonly Parser<ExpressionType> GreaterThanOp;

            public readonly Parser<ExpressionType> GreaterThanOrEqualOp;

            public readonly Parser<ExpressionType> RelationalOp;

            public readonly Parser<ExpressionType> EqualOp;

            public readonly Parser<ExpressionType> NotEqualOp;

            public readonly Parser<ExpressionType> EqualityOp;

            public readonly Parser<ExpressionType> BitAndOp;

            public readonly Parser<ExpressionType> BitXorOp;

            public readonly Parser<ExpressionType> BitOrOp;

            public readonly Parser<ExpressionType> LogicalAndOp;

            public readonly Parser<ExpressionType> LogicalOrOp;

            public readonly Parser<ExpressionType> AssignmentOp;

            public readonly Parser<ExpressionType> CommaOp;

            #endregion

            #region Expressions

            public readonly Parser<Expression> PrimaryExpression;

            public readonly Parser<Expression> PostfixExpression;

            public readonly Parser<Expression> UnaryExpression;

            public readonly Parser<Expression> MultiplicativeExpression;

            public readonly Parser<Expression> AdditiveExpression;

            public readonly Parser<Expression> ShiftExpression;

            public readonly Parser<Expression> RelationalExpression;

            public readonly Parser<Expression> EqualityExpression;

            public readonly Parser<Expression> AndExpression;

            public readonly Parser<Expression> ExclusiveOrExpression;

            public readonly Parser<Expression> InclusiveOrExpression;

            public readonly Parser<Expression> LogicalAndExpression;

            public readonly Parser<Expression> LogicalOrExpression;

            public readonly Parser<Expression> ConditionalExpression;

            public readonly Parser<Expression> AssignmentExpression;

            public readonly Parser<Expression> CommaExpression;

            #endregion


            /// <summary>
            /// Parsers used as the first source of a query or as a ChainOperator operand are read
            /// immediately, so they must already be assigned. Sources in later from clauses or
            /// inside lambdas, such as AssignmentExpression in PostfixOp_Section or CommaExpression
            /// in PrimaryExpression, are read only when parsing runs, which is what lets the
            /// grammar recurse. Moving an assignment ahead of a parser it reads eagerly would put a
            /// null into the chain.
            /// </summary>
            public PrivateClass(IEnvironment env)
            {
                this.Environment = env;

                // The lookahead stops "trueFlag" from being read as true followed by "Flag". This
                // parser is tried before Identifier, so true and false never reach environment
                // lookup.
                BooleanLiteral =
                    from b in Sprache.Parse.Token(Sprache.Parse.Regex("(true|false)(?![a-zA-Z0-9_])"))
                    select Expression.Constant(b == "true" ? true : false);

                // "0" matches on its own. Values above long.MaxValue make Convert throw
                // OverflowException, which escapes the whole parse instead of letting another
                // alternative be tried.
                DecIntegerLiteral =
                    from d in Sprache.Parse.Token(Sprache.Parse.Regex("0|[1-9][0-9]*"))
                    select Expression.Constant(Convert.ToInt64(d, 10));

                // Hex digits convert as a 64-bit two's complement pattern, so 0xFFFFFFFFFFFFFFFF
                // gives -1; values needing more than 64 bits throw OverflowException.
                PrefixHexIntegerLiteral =
                    Sprache.Parse.Token(
                        from prefix in Sprache.Parse.Regex("0[xX]")
                        from hex in Sprache.Parse.Regex("[0-9a-fA-F]+")
                        select Expression.Constant(Convert.ToInt64(hex, 16))
                        );

                // Same scheme in base 2, e.g. 0b101 gives 5.
                BinIntegerLiteral =
                    Sprache.Parse.Token(
                        from prefix in Sprache.Parse.Regex("0[bB]")
                        from bin in Sprache.Parse.Regex("[01]+")
                        select Expression.Constant(Convert.ToInt64(bin, 2))
                        );

                // Prefixed forms come first, because DecIntegerLiteral would accept the leading 0
                // of 0x1F and leave x1F unparsed.
                IntegerLiteral =
                    PrefixHexIntegerLiteral
                    .Or(BinIntegerLiteral)
                    .Or(DecIntegerLiteral);


                #region StringLiteral
                // There are no escape sequences: the text runs to the next matching quote, so a
                // literal can't contain its own quote but may contain the other, as in 'say "hi"'.
                // Surrounding whitespace is skipped by PrimaryExpression's Token.
                SingleQuotedStringLiteral =
                    from prefix in Sprache.Parse.Char('\'')
                    from str in Sprache.Parse.Text(Sprache.Parse.CharExcept('\'').Many())
                    from suffix in Sprache.Parse.Char('\'')
                    select Expression.Constant(str);

                DoubleQuotedStringLiteral =
                    from prefix in Sprache.Parse.Char('"')
                    from str in Sprache.Parse.Text(Sprache.Parse.CharExcept('"').Many())
                    from suffix in Sprache.Parse.Char('"')
                    select Expression.Constant(str);
                #endregion

                StringLiteral =
                    SingleQuotedStringLiteral
                    .Or(DoubleQuotedStringLiteral);


                #region Identifier
                IdentifierString =
                    Sprache.Parse.Token(
                        from str in Sprache.Parse.Regex("[a-zA-Z_][a-zA-Z0-9_]*")
                        select str
                        );

                IdLiteralWithoutId =
                    from lparensis in Sprache.Parse.Char('(')
                    from lquote in Sprache.Parse.Char('`')
                    from str in Sprache.Parse.Regex("[^`]+")
                    from rquote in Sprache.Parse.Char('`')
                    from rparensis in Sprache.Parse.Char(')')
                    select str;

                // Resolution runs inside select, so an unknown name throws
                // UndefinedIdentifierException and aborts the parse rather than failing just this
                // alternative.
                Identifier =
                    from id in IdentifierString
                    select MakeIdentifierExpression(id);
                #endregion

                #region PostfixExpression

                // Parses [offset, size]. Each part is an AssignmentExpression, not a comma
                // expression, so the separating comma isn't taken as the comma operator: [a, 4]
                // gives offset a and size 4.
                PostfixOp_Section =
                    from lbracket in Sprache.Parse.Char('[')
                    from exp1 in AssignmentExpression
                    from comma in Sprache.Parse.Char(',')
                    from exp2 in AssignmentExpression
                    from rbracket in Sprache.Parse.Char(']')
                    select new SectionReferenceOperand(exp1, exp2);

                // The member name is only checked later, in MakePostfixExpression.
                PostfixOp_Property =
                    from period in Sprache.Parse.Char('.')
                    from id in IdentifierString
                    select new PropertyReferenceOperand(id);


                // ID must be followed directly by the parenthesised backtick name, as in ID(`my
                // field`); whitespace between ID and '(' isn't accepted.
                IdOp =
                    Sprache.Parse.Token(
                        from lid in Sprache.Parse.String("ID")
                        from id in IdLiteralWithoutId
                        select MakeIdentifierExpression(id)
                        );

                PostfixOp =
                    PostfixOp_Section
                    .Or(PostfixOp_Property);

                #endregion

                #region Operators
                // Not means logical negation on bool and bitwise complement on long, so !5 gives
                // -6.
                UnaryOp = Operator("!", ExpressionType.Not);

                // Multiply, add and subtract are checked, so overflowing long results throw
                // OverflowException when the delegate runs. Divide and Modulo are unchecked but
                // throw on a zero divisor.
                MultiplyOp = Operator("*", ExpressionType.MultiplyChecked);
                DivideOp = Operator("/", ExpressionType.Divide);
                ModuloOp = Operator("%", ExpressionType.Modulo);
                MultiplicativeOp = MultiplyOp.Or(DivideOp).Or(ModuloOp);

                AddOp = Operator("+", ExpressionType.AddChecked);
                SubtructOp = Operator("-", ExpressionType.SubtractChecked);
                AdditiveOp = AddOp.Or(SubtructOp);

                LeftShiftOp = Operator("<<", ExpressionType.LeftShift).Or(Operator("lsh", ExpressionType.LeftShift));
                RightShiftOp = Operator(">>", ExpressionType.RightShift).Or(Operator("rsh", ExpressionType.RightShift));
                ShiftOp = LeftShiftOp.Or(RightShiftOp);

                LessThanOp = Operator("<", ExpressionType.LessThan).Or(Operator("lt", ExpressionType.LessThan));
                LessThanOrEqualOp = Operator("<=", ExpressionType.LessThanOrEqual).Or(Operator("le", ExpressionType.LessThanOrEqual));
                GreaterThanOp = Operator(">", ExpressionType.GreaterThan).Or(Operator("gt", ExpressionType.GreaterThan));
                GreaterThanOrEqualOp = Operator(">=", ExpressionType.GreaterThanOrEqual).Or(Operator("ge", ExpressionType.GreaterThanOrEqual));
                // Two-character operators come first: with '<' tried first, a <= b would take '<',
                // fail to read "= b" as an operand, and leave input unparsed.
                RelationalOp = LessThanOrEqualOp.Or(GreaterThanOrEqualOp).Or(LessThanOp).Or(GreaterThanOp);

                EqualOp = Operator("==", ExpressionType.Equal);
                NotEqualOp = Operator("!=", ExpressionType.NotEqual);
                EqualityOp = EqualOp.Or(NotEqualOp);

                BitAndOp = Operator("&", ExpressionType.And).Or(Operator("bitand", ExpressionType.And));
                BitXorOp = Operator("^", ExpressionType.ExclusiveOr).Or(Operator("bitxor", ExpressionType.ExclusiveOr));
                BitOrOp = Operator("|", ExpressionType.Or).Or(Operator("bitor", ExpressionType.Or));

                LogicalAndOp = Operator("&&", ExpressionType.AndAlso).Or(Operator("and", ExpressionType.AndAlso));
                LogicalOrOp = Operator("||", ExpressionType.OrElse).Or(Operator("or", ExpressionType.OrElse));

                // '=' is also the first character of '=='; AssignmentExpression relies on its
                // right side failing in that case.
                AssignmentOp = Operator("=", ExpressionType.Assign);

                // Block is only a tag here. MakeBinaryEx turns it into Expression.Block, whose
                // value is the right operand.
                CommaOp = Operator(",", ExpressionType.Block);
                #endregion

                #region Expressions
                // Alternatives are tried in order and the first success wins. IdOp precedes
                // Identifier so ID(`x`) isn't resolved as the name ID, and literals precede
                // Identifier because identifier lookup throws instead of failing. Parentheses drop
                // back to the comma level.
                PrimaryExpression =
                    Sprache.Parse.Token(
                        IdOp
                        .Or(
                        (from lparen in Sprache.Parse.Char('(')
                         from exp in CommaExpression
                         from rparen in Sprache.Parse.Char(')')
                         select exp)
                        .Or(StringLiteral)
                        .Or(IntegerLiteral)
                        .Or(BooleanLiteral)
                        .Or(Identifier)
                    ));



                // At most one postfix operator follows a primary, so a.b.c fails to parse.
                PostfixExpression =
                    Sprache.Parse.Token(
                        from primary in PrimaryExpression
                        from postfix in PostfixOp.Optional()
                        select postfix.IsDefined ? MakePostfixExpression(primary, postfix.Get()) : primary
                    );

                // Right-recursive, so prefixes stack: !!x parses as !(!x). The null method lets
                // MakeUnary use the operator built into the operand's type.
                UnaryExpression =
                    Sprache.Parse.SelectMany(
                        UnaryOp, op => UnaryExpression,
                        (op, unaryExpression) => Expression.MakeUnary(op, unaryExpression, null)
                        )
                    .Or(
                        PostfixExpression
                    );

                //MULTIPLICATIVE
                MultiplicativeExpression = Sprache.Parse.ChainOperator(MultiplicativeOp, UnaryExpression, MakeBinaryEx);

                //ADDITIVE
                AdditiveExpression = Sprache.Parse.ChainOperator(AdditiveOp, MultiplicativeExpression, MakeBinaryEx);

                //SHIFT
                ShiftExpression = Sprache.Parse.ChainOperator(ShiftOp, AdditiveExpression, MakeBinaryEx);

                //RELATIONAL
                RelationalExpression = Sprache.Parse.ChainOperator(RelationalOp, ShiftExpression, MakeBinaryEx);

                //EQUALITY
                EqualityExpression = Sprache.Parse.ChainOperator(EqualityOp, RelationalExpression, MakeBinaryEx);

                // Each level chains its operators left-associatively over the level above it,
                // giving C-like precedence: 1 + 2 * 3 << 1 is (1 + (2 * 3)) << 1, which is 14.
                AndExpression = Sprache.Parse.ChainOperator(BitAndOp, EqualityExpression, MakeBinaryEx);
                ExclusiveOrExpression = Sprache.Parse.ChainOperator(BitXorOp, AndExpression, MakeBinaryEx);
                InclusiveOrExpression = Sprache.Parse.ChainOperator(BitOrOp, ExclusiveOrExpression, MakeBinaryEx);
                // && and || become AndAlso and OrElse, which need bool operands and skip the right
                // side when the left one decides the result.
                LogicalAndExpression = Sprache.Parse.ChainOperator(LogicalAndOp, InclusiveOrExpression, MakeBinaryEx);
                LogicalOrExpression = Sprache.Parse.ChainOperator(LogicalOrOp, LogicalAndExpression, MakeBinaryEx);

                // As in C, the middle branch accepts a comma expression and the else branch
                // recurses, so a ? 1 : b ? 2 : 3 groups as a ? 1 : (b ? 2 : 3).
                // Expression.Condition needs a bool test and branches of one type, and throws
                // while the tree is built otherwise.
                ConditionalExpression =
                    from condition in LogicalOrExpression
                    from opt in
                    (
                        from question in Sprache.Parse.Char('?')
                        from t in CommaExpression
                        from colon in Sprache.Parse.Char(':')
                        from f in ConditionalExpression
                        select Expression.Condition(condition, t, f)
                    ).Optional()
                    select opt.IsDefined ? opt.Get() : condition;


                // Tries "unary = assignment" first, right-associatively, so a = b = 1 stores 1 in
                // b and then in a. If no '=' follows, or the '=' starts '==' as in a == b, this
                // fails and ConditionalExpression reparses from the start, so identifiers on the
                // left are looked up twice. The left side must be writable, such as a field's
                // Value.
                AssignmentExpression =
                    Sprache.Parse.SelectMany(
                        Sprache.Parse.SelectMany(
                            UnaryExpression, ue => AssignmentOp,
                            (ue, ao) => new { ue, ao }),
                        pair1 => AssignmentExpression,
                        (pair1, ae) => Expression.Assign(pair1.ue, ae)
                    )
                    .Or(ConditionalExpression);


                // The top of the grammar: "x = 1, x + 1" runs the assignment, then yields the sum.
                CommaExpression = Sprache.Parse.ChainOperator(CommaOp, AssignmentExpression, MakeBinaryEx);

                #endregion
            }



            /// <summary>
            /// Token lets whitespace surround the operator text, and Return swaps the matched text
            /// for the ExpressionType tag.
            /// </summary>
            static Parser<ExpressionType> Operator(string op, ExpressionType opType)
            {
                return Sprache.Parse.Return(Sprache.Parse.Token(Sprache.Parse.String(op)), opType);
            }

            /// <summary>
            /// Runs during parsing. A ROM image field becomes a read of its Value when the delegate
            /// runs, so each call sees current contents. Otherwise a property container is embedded
            /// as a constant for later postfix access. The field lookup wins when both match.
            /// </summary>
            Expression MakeIdentifierExpression(string id)
            {
                if (Environment==null)
                {
                    throw new ParseException("Expression Environment does not exist.");
                }
                RomImageField field = Environment.AsRomImageField(id);
                if (field!=null)
                {
                    return Expression.PropertyOrField(Expression.Constant(field), "Value");
                }

                IPropertyContainer propContainer = Environment.AsPropertyContainer(id);
                if (propContainer != null)
                {
                    return Expression.Constant(propContainer);
                }

                throw new UndefinedIdentifierException("Undefined identifier '" + id + "'", id);
            }

            Expression MakePostfixExpression(Expression primary, object postfix)
            {
                // Needs the primary's expression type to be exactly RomImageSection. Each delegate
                // call evaluates offset and size, builds a new RomImageField and reads its Value.
                // Both operands must be long-typed, as integer literals are, to match
                // NewRomImageField.
                if (primary.Type == typeof(RomImageSection) && postfix is SectionReferenceOperand)
                {
                    SectionReferenceOperand operand = (SectionReferenceOperand)postfix;
                    return Expression.PropertyOrField(Expression.Call(typeof(PrivateClass).GetMethod("NewRomImageField"), primary, operand.Offset, operand.Size), "Value");
                }
                else if(postfix is PropertyReferenceOperand)
                {
                    PropertyReferenceOperand operand = (PropertyReferenceOperand)postfix;
                    // PropertyOrField throws ArgumentException when the type has no such member,
                    // before the attribute check runs.
                    var mExp = Expression.PropertyOrField(primary, operand.Identifier);

                    // Member access is allowed only on a constant, i.e. an embedded property
                    // container, and only for a property marked ExpressionAttribute; access on a
                    // computed value falls through to the final ParseException.
                    var constExp = primary as ConstantExpression;
                    if (constExp is ConstantExpression)
                    {
                        // Only properties can carry the attribute, so a public field of that name,
                        // which PropertyOrField above would accept, is refused like an unmarked one.
                        var prop = constExp.Value.GetType().GetProperty(operand.Identifier);
                        var attrs = prop == null ? new ExpressionAttribute[0] : Attribute.GetCustomAttributes(prop, typeof(ExpressionAttribute)) as ExpressionAttribute[];
                        if (attrs.Length == 0)
                        {
                            throw new ParseException($"Cannot access to {operand.Identifier}");
                        }
                        return mExp;
                    }
                }


                throw new ParseException();
            }

            /// <summary>
            /// Carries the unevaluated offset and size expressions from the parser to
            /// MakePostfixExpression.
            /// </summary>
            public class SectionReferenceOperand
            {
                public SectionReferenceOperand(Expression Offset, Expression Size)
                {
                    this.Offset = Offset;
                    this.Size = Size;
                }

                public Expression Offset { get; }
                public Expression Size { get; }
            }


            public class PropertyReferenceOperand
            {
                public PropertyReferenceOperand(string Identifier)
                {
                    this.Identifier = Identifier;
                }

                public string Identifier { get; }
            }

            /// <summary>
            /// Reached from compiled trees through GetMethod by name, so it must stay public and
            /// keep this name, or GetMethod returns null and building the call fails.
            /// </summary>
            public static RomImageField NewRomImageField(RomImageSection section, long offset, long size)
            {
                return new RomImageField(section, (uint)offset, (uint)size);
            }

            /// <summary>
            /// Expression.LeftShift on long needs an int shift count while every integer here is
            /// long, so the count is narrowed. C# then uses only its low six bits, so 1 &lt;&lt; 65
            /// gives 2.
            /// </summary>
            public static long LeftShiftLong(long left, long right)
            {
                return left << (int)right;
            }

            /// <summary>
            /// Arithmetic shift keeps the sign: -8 &gt;&gt; 1 gives -4.
            /// </summary>
            public static long RightShiftLong(long left, long right)
            {
                return left >> (int)right;
            }

            /// <summary>
            /// The shared combiner for every ChainOperator level. Other operators go to MakeBinary,
            /// which throws when the operand types don't fit, as in 1 + true.
            /// </summary>
            public static Expression MakeBinaryEx(ExpressionType binaryType, Expression left, Expression right)
            {

                switch (binaryType)
                {
                    case ExpressionType.LeftShift:
                        return Expression.Call(typeof(PrivateClass).GetMethod("LeftShiftLong"), left, right);
                    case ExpressionType.RightShift:
                        return Expression.Call(typeof(PrivateClass).GetMethod("RightShiftLong"), left, right);
                    // Comma evaluates the left side for its effects and yields the right.
                    case ExpressionType.Block:
                        return Expression.Block(left, right);
                    default:
                        return Expression.MakeBinary(binaryType, left, right);

                }
            }

        }

        /// <summary>
        /// Each lookup returns null for a name it doesn't know. MakeIdentifierExpression tries
        /// fields first, then containers, and throws UndefinedIdentifierException if both return
        /// null.
        /// </summary>
        public interface IEnvironment
        {
            RomImageField AsRomImageField(string identifier);

            IPropertyContainer AsPropertyContainer(string identifier);
        }
    }
}
