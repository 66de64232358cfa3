using System;
namespace Pair_ELNERO.Utility
{
	
	
	public class CDRC
	{
		// Operators
        public const int LAND = 0;
        public const int LOR = 1;
        public const int NOT = 2;
        public const int EQU = 3;
        public const int LTE = 4;
        public const int GTE = 5;
        public const int NTE = 6;
        public const int SHL = 7;
        public const int SHR = 8;
        public const int INVERT = 9;
        public const int BAND = 10;
        public const int BOR = 11;
        public const int BXOR = 12;
        public const int PLUS = 13;
        public const int MINUS = 14;
        public const int MPLY = 15;
        public const int DIVD = 16;
        public const int MODULO = 17;

        public const int rpnC = 18;
        public const int rpnI = 19;
        public const int rpnKEY = 20;
		
		// RPN Element Definitions
		public const int OPERAND =1;
		public const int OPERATOR =2;
		
		private const int StackElements =128;	// Stack Size ( Max Depth )
		private const int RPNElements =128;		// RPN Size ( Max length of RPN Operands )
		
		// Stack Operation Variables
		private int[] stack;
		private int wmk;
		
		// RPN Calculator Variables
		private int[] RPN;
		private int[] RPNk;
		private int RPNwmk;
		
		// CDUI/Key Variables
		private int I;
		private int C;
		private int KEY;

		public CDRC()
		{
			stack = new int[128];
			RPN = new int[128];
			RPNk = new int[128];
		}

		private int push(int c)  /* push character on stack */
		{
			if (wmk < 128)   /* stack not full */
				return stack[++wmk] = (int)c;
			else return -1;     /* stack is full */
		}

		private int pop() /* pop character from stack */
		{
			if (wmk > 0) /* stack not empty */
				return stack[wmk--];
			else return -1; /* stack is empty */
		}

		private int ScanForElement(string lOperand)
		{
			if (lOperand.Equals("&&")) return LAND;
			if (lOperand.Equals("&&")) return LAND;
			if (lOperand.Equals("||")) return LOR;
			if (lOperand.Equals("!")) return NOT;
			if (lOperand.Equals("==")) return EQU;
			if (lOperand.Equals("<=")) return LTE;
			if (lOperand.Equals(">=")) return GTE;
			if (lOperand.Equals("!=")) return NTE;
			if (lOperand.Equals("<<")) return SHL;
			if (lOperand.Equals(">>")) return SHR;
			if (lOperand.Equals("~")) return INVERT;
			if (lOperand.Equals("&")) return BAND;
			if (lOperand.Equals("|")) return BOR;
			if (lOperand.Equals("^")) return BXOR;
			if (lOperand.Equals("+")) return PLUS;
			if (lOperand.Equals("-")) return MINUS;
			if (lOperand.Equals("*")) return MPLY;
			if (lOperand.Equals("/")) return DIVD;
			if (lOperand.Equals("%")) return MODULO;
			// Special Symbols
			if (lOperand.Equals("c")) return -rpnC;
			if (lOperand.Equals("i")) return -rpnI;
			if (lOperand.Equals("key")) return -rpnKEY;
			//
			return -1;
		}
		
		private void ApplyRPNFormula()
		{
			int i;
			int a;
			int b;
			int rb = 0;
			i=0;
			for(i=0;i<RPNwmk;i++)
			{
				if (RPNk[i]==OPERATOR)
				{
					b=this.pop();
					a=this.pop();
					// Execute this operator
					switch(RPN[i])
					{
						case INVERT:
						this.push(a); rb=~b;
						break;
						
						case NOT:
						
						this.push(a);
						if (b!=0) rb=0; else rb=1;
                        break;
						
						case LAND:
						
						if(a!=0 && b!=0) rb=1; else rb=0;
                        break;
						
						case LOR:
						
						if(a!=0 || b!=0) rb=1; else rb=0;
                        break;
						
						case EQU:
						
						if(a==b) rb=1; else rb=0;
                        break;
						
						case LTE:
						
						if(a<=b) rb=1; else rb=0;
                        break;
						
						case GTE:
						
						if(a>=b) rb=1; else rb=0;
                        break;
						
						case NTE:
						
						if(a!=b) rb=1; else rb=0;
                        break;
						
						case SHL:
						
						rb=a<<b;
						break;
						
						case SHR:
						
						rb=a>>b;
						break;
						
						case BAND:
						
						rb=a&b;
						break;
						
						case BOR:
						
						rb=a|b;
						break;
						
						case BXOR:
						
						rb=a^b;
						break;
						
						case PLUS:
						
						rb=a+b;
						break;
						
						case MINUS:
						
						rb=a-b;
						break;
						
						case MPLY:
						
						rb=a*b;
						break;
						
						case DIVD:
						
						rb=a/b;
						break;
						
						case MODULO:
						
						rb=a%b;
						break;

						
					}
					this.push(rb);
					
				}else if (RPN[i]==-rpnC)
				{
					this.push(C);
				}else if (RPN[i]==-rpnI)
				{
					this.push(I);
				}else if (RPN[i]==-rpnKEY)
				{
					this.push(KEY);
				}else
				{
					this.push(RPN[i]);
				}
			}
			KEY=rb;
		}
		
		private int ParseRPN(string s) // return 1 = Ok
		{
			int i;
			int j;
			string os;
			bool usOperand;
			
			os="";
			s=s+" ";
			usOperand=false;
			for(j=0;j<s.Length;j++)
			{
				if (s[j]==' ')
				{
					if (usOperand==true)
					{
						i=this.ScanForElement(os);
						if (i==-1)
						{
							string v;
							v="-0123456789";
							for(i=0;i<os.Length;i++)
							{
								if (v.LastIndexOf(os[i])==-1)
								{
									return 0;
								}
							}
							
							i=Convert.ToInt32(os);
							RPN[RPNwmk]=i;
							RPNk[RPNwmk]=OPERAND;
							RPNwmk++;
							os="";
							usOperand=false;
						}else if(i<-1)
						{
							RPN[RPNwmk]=i;
							RPNk[RPNwmk]=OPERAND;
							RPNwmk++;
							os="";
							usOperand=false;
						}
						else
						{
							RPN[RPNwmk]=i;
							RPNk[RPNwmk]=OPERATOR;
							RPNwmk++;
							os="";
							usOperand=false;
						}
					}
				}else
				{
					usOperand=true;
					os=os+s[j];
				}
			}
			return 1;
		}
		
		public void CalculateDRC(string lCDUI, string lFormula, ref string lKEY)
		{
			wmk=0;
			
			RPNwmk=0;
			I=0;
			C=0;
			KEY=0;
			int l;
			string CDUI;
			string Formula;
			string lcdui;

			lcdui=lCDUI;
			
			
			l=lcdui.Length;
			if (l>10)
			{
				lcdui=lcdui.Substring(0,5);
				string temp = lCDUI.Substring(l - 5);
				lcdui=lcdui+temp;
				l=10;
			}
			
			CDUI=lcdui;
			Formula=lFormula;
			if(this.ParseRPN(Formula.ToLower())==0)
			{
				lKEY="";
				return;
			}
			I=0;
			while (I<l)
			{
				C =  (int)CDUI[I];
				this.ApplyRPNFormula();
				I ++;
			}
			while (KEY > 65535 )
											KEY = KEY - 65536;
			while (KEY < 0 )
											KEY = KEY + 65536;
			lKEY=string.Format(Convert.ToString(KEY),"{0:D5}");
		}
	}
}
