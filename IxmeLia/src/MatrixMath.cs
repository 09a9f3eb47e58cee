using System;

namespace IxmeLia
{
	public class MatrixMath
	{
		//***************************************************************************
		public static double SQR(double a)
		{
			// SQR(0) is returned directly without multiplying.
			if(a==0){return(0);}
			return(a*a);
		}
		//***************************************************************************
		public static double SIGN(double a, double b)
		{
			// Magnitude of a carrying the sign of b; b == 0 counts as positive.
			if(b >= 0){return(Math.Abs(a));}
			return(-Math.Abs(a));
		}
		//***************************************************************************
		public static double PYTHAG(double a, double b)
		{
			// Computes sqrt(a^2+b^2) scaling by the larger magnitude to avoid overflow; both zero
			// returns 0.
			double absa = Math.Abs(a), absb = Math.Abs(b);
			if(absa > absb) return absa*Math.Sqrt(1.0+SQR(absb/absa));
			else return absb == 0.0 ? 0.0 : absb*Math.Sqrt(1.0+SQR(absa/absb));
		}
		//***************************************************************************
		//Cholesky Factorization
		//Matrix must be positive definite
		//
		// Chol = Matrix Mult Transpose(Matrix)
		//
		// Matrix NxN Input, Matrix NxN Output
		//
		//***************************************************************************
		public static int CholeskyDecomp(double[,] Matrix, int Size)
		{
			// In place: the lower triangle becomes L with A = L*L^T; returns -1 if a pivot is not
			// positive, leaving the matrix partly overwritten.
			int i,j,k;
			double sum;

			for(i=0; i<Size; i++)
			{
				for(j=i; j<Size; j++)
				{
					sum = Matrix[i, j];
					for(k=i-1; k>=0; k--)
					{
						sum -= Matrix[i, k]*Matrix[j, k];
					}
					if(i==j)
					{
						if(sum <= 0.0){return(-1);}
						Matrix[j,i] = Math.Sqrt(sum);
					}
					else
					{
						Matrix[j,i] = sum/Matrix[i,i];
					}
				}
			}
			// Clears the upper triangle so only L remains.
			for(i=0; i<Size; i++)
			{
				for(j=0; j<i; j++)
				{
					Matrix[j,i] = 0.0;
				}
			}
			return(0);
		}
		//***************************************************************************
		//Cholesky Back
		//
		//Matrix must be factored with MatrixCholeskyDecomp(...)
		//Do Not transpose before using with Cholesky Decomp
		//
		//Solve the linear equation A*X = B
		//
		//No pivoting is used
		//----------------------------------------------
		//Calculate Intermediate Vector y, such that
		//L*y = B , Forward elimination, L is lower triangle
		//
		//Calculate X
		//L(Transpose)*x = y , Backsubstitution, L(T) is upper triangle
		//----------------------------------------------
		//Size of Matrix and Vectors is N x N, N x 1, N x 1 respectively
		//
		//CALL WITH:  Size, Matrix, RHS, SOLUTION
		//***************************************************************************
		public static int CholeskyBack(double[,] Matrix, int Size, double[] b, double[] x)
		{
			int i,k;
			double sum;

			for(i=0; i<Size; i++)
			{
				sum = b[i];
				for(k=i-1; k>=0; k--)
				{
					sum -= Matrix[i,k]*x[k];
				}
				// Forward solve L*y=b, storing y in x; x must differ from b only if b is kept.
				x[i] = sum/Matrix[i,i];
			}
			// Back solve L^T*x=y, reading L^T through Matrix[k,i].
			for(i=Size-1; i>=0; i--)
			{
				sum = x[i];
				for(k=i+1; k<=Size-1; k++)
				{
					sum -= Matrix[k,i]*x[k];
				}
				x[i] = sum/Matrix[i,i];
			}
			return(0);
		}
		//***************************************************************************
		//InvertTriangle
		//
		//This Function inverts a triangle in place.
		//
		//Type
		//1 Lower triangular
		//2 Upper triangular
		//***************************************************************************
		public static int InvertTriangle(double[,] Matrix, int Size, int Type)
		{
			//Type==1 : Lower
			//Type==2 : Upper
			if(Type == 1)
			{
				int i, k;
				double sum;
                for(k = 0; k < Size; k++)
				{
					// Only Type 1 (lower) is inverted; any other Type returns 0 with the matrix
					// unchanged.
					Matrix[k,k] = 1.0/Matrix[k,k];
					for(i = k+1; i < Size; i++)
					{
						sum = 0.0;
						for(int j = k; j < i; j++)
						{
							sum -= Matrix[i,j]*Matrix[j,k];
						}
						// Column k of the inverse uses reciprocal diagonals already stored by
						// earlier steps.
						Matrix[i,k] = sum/Matrix[i,i];
					}
				}
			}
			return(0);
		}
		//***************************************************************************
		//Multiply
		//
		//M2 Rows == M1 Columns
		//Product = M1*M2
		//
		// N X M * M X K == N X K
		//
		// CALL with: M2Rows == M1Columns
		//            M1Rows x M1Columns * M1Columns x M2Columns == M1Rows x M2Columns
		//            M1*M2 = Product  Product is (M1Rows x M2Columns) = (Rows1 x Columns2)
		//***************************************************************************
		public static int Multiply(double[,] M1, int Rows1, int Columns1, double[,] M2, int Rows2, int Columns2, double[,] Product)
		{
			int i,j,k;

			// Product must not alias M1 or M2, since each entry is zeroed before the sums read
			// them.
			if(Columns1 != Rows2){return(-1);}
			for(i=0; i<Rows1; i++)
			{
				for(j=0; j<Columns2; j++)
				{
					Product[i,j] = 0.0;
					for(k=0; k<Columns1; k++)
					{
						Product[i,j] = Product[i,j] + (M1[i,k]*M2[k,j]);
					}
				}
			}
			return(0);
		}
		//***************************************************************************
		//Tridiagonal House Holder reduction
		//  Symmetric Matrix (must be Type double)
		//  Diagonal = diagonal elements of Matrix
		//  OffDiagonal = subdiagonal elements of Matrix (converted to offdiagonal)
		//  Size = number of columns in square Matrix
		//***************************************************************************
		public static int TriDiagonal(double[,] Matrix, double[] Diagonal, double[] OffDiagonal, int Size)
		{
			int l,k,j,i;
			double scale,hh,h,g,f;

			// Householder reduction of a symmetric matrix to tridiagonal form, with the transform
			// accumulated in Matrix for eigenvectors.
			for(i = Size-1; i>=1; i--)
			{
				l = i-1;
				h = scale = 0.0;
				if(l>0)
				{
					// Row scaling keeps h from over- or underflowing; an all-zero row skips its
					// transform.
					for (k=0;k<=l;k++) scale += Math.Abs(Matrix[i, k]);
					if(scale==0.0)
					{
						OffDiagonal[i] = Matrix[i, l];
					}
					else
					{
						for(k=0;k<=l;k++)
						{
							Matrix[i, k] /= scale;
							h += Matrix[i, k]*Matrix[i, k];
						}
						f=Matrix[i, l];
						if(f >= 0.0)
						{
							g = -Math.Sqrt(h);
						}
						else
						{
							g = Math.Sqrt(h);
						}
						OffDiagonal[i]=scale*g;
						h -= f*g;
						Matrix[i, l]=f-g;
						f=0.0;
						for(j=0;j<=l;j++)
						{
							Matrix[j, i]=Matrix[i, j]/h;
							g=0.0;
							for(k=0;k<=j;k++)
							{
								g += Matrix[j, k]*Matrix[i, k];
							}
							for(k=j+1;k<=l;k++)
							{
								g += Matrix[k, j]*Matrix[i, k];
							}
							OffDiagonal[j]=g/h;
							f += OffDiagonal[j]*Matrix[i, j];
						}
						hh=f/(h+h);
						for(j=0;j<=l;j++)
						{
							f=Matrix[i, j];
							OffDiagonal[j]=g=OffDiagonal[j]-hh*f;
							for(k=0;k<=j;k++)
							{
								Matrix[j, k] = Matrix[j, k] - (f*OffDiagonal[k]+g*Matrix[i, k]);
							}
						}
					}
				}
				else
				{
					OffDiagonal[i]=Matrix[i, l];
				}
				Diagonal[i]=h;
			}
			Diagonal[0] = 0.0;
			OffDiagonal[0] = 0.0;
			// Builds the orthogonal transform in place; Diagonal then holds the tridiagonal
			// diagonal.
			for(i=0;i<Size;i++)
			{
				l = i-1;
				if(Diagonal[i] != 0.0)
				{
					for(j=0;j<=l;j++)
					{
						g=0.0;
						for(k=0;k<=l;k++)
						{
							g += Matrix[i, k]*Matrix[k, j];
						}
						for(k=0;k<=l;k++)
						{
							Matrix[k, j] -= g*Matrix[k, i];
						}
					}
				}
				Diagonal[i] = Matrix[i, i];
				Matrix[i, i] = 1.0;
				for(j=0;j<=l;j++)
					Matrix[i, j] = Matrix[j, i] = 0.0;
			}	
			return(0);
		}

		//***************************************************************************
		//QL Algorithm
		//  Diagonal = vector of diagonal elements (tri-diagonal from above)
		//  OffDiagonal = vector of offdiagonal elements (tri-diagonal from above)
		//  Matrix = calculated eigenvectors (done in place)
		//***************************************************************************
		public static int QLAlgorithm(double[,] Matrix, double[] Diagonal, double[] OffDiagonal, int Size)
		{
			int m,l,iter,i,k;
			double s,r,p,g,f,dd,c,b;
			// Shifts the subdiagonal so OffDiagonal[i] couples i and i+1, as QL expects.
			for (i=1;i<Size;i++) OffDiagonal[i-1]=OffDiagonal[i];
			OffDiagonal[Size-1]=0.0;
			for (l=0;l<Size;l++)
			{
				iter=0;
				do
				{
					for (m=l;m<=Size-2;m++)
					{
						dd=Math.Abs(Diagonal[m])+Math.Abs(Diagonal[m+1]);
						// An off-diagonal is treated as zero when adding it to dd does not change
						// dd in double precision.
						if ((double)(Math.Abs(OffDiagonal[m])+dd) == dd) break;
					}
					if (m != l) 
					{
						// Gives up with -1 after 30 iterations on one eigenvalue; results are then
						// partial.
						if (iter++ == 30)
						{
							return(-1);
						}
						g=(Diagonal[l+1]-Diagonal[l])/(2.0*OffDiagonal[l]);
						r=PYTHAG(g,1.0);
						g=Diagonal[m]-Diagonal[l]+OffDiagonal[l]/(g+SIGN(r,g));
						s=c=1.0;
						p=0.0;
						for (i=m-1;i>=l;i--) 
						{
							f=s*OffDiagonal[i];
							b=c*OffDiagonal[i];
							OffDiagonal[i+1]=(r=PYTHAG(f,g));
							if (r == 0.0) 
							{
								Diagonal[i+1] -= p;
								OffDiagonal[m]=0.0;
								break;
							}
							s=f/r;
							c=g/r;
							g=Diagonal[i+1]-p;
							r=(Diagonal[i]-g)*s+2.0*c*b;
							Diagonal[i+1]=g+(p=s*r);
							g=c*r-b;
							for (k=0;k<Size;k++) 
							{
								f=Matrix[k, i+1];
								Matrix[k, i+1]=s*Matrix[k, i]+c*f;
								Matrix[k, i]=c*Matrix[k, i]-s*f;
							}
						}
						if (r != 0.0 || i < l) 
						{
							Diagonal[l] -= p;
							OffDiagonal[l]=g;
							OffDiagonal[m]=0.0;
						}
					}
				} while (m != l);
			}
			return(0);
		}
		//***********************************************************
		//Transpose
		//
		//Transposes Matrix into itself
		//ie. Matrix = Rows x Columns = M
		//    On Return Matrix will be M(transpose)
		//***********************************************************
		public static int Transpose(double[,] Matrix, int Rows, int Columns)
		{
			// Square matrices only; rectangular shapes index out of the array.
			for(int i=0; i<Math.Min(Rows,Columns); i++)
			{
				for(int j=i+1; j<Math.Max(Rows,Columns); j++)
				{
					double temp = Matrix[i, j];
					Matrix[i, j] = Matrix[j, i];
					Matrix[j, i]= temp;
				}
			}
			return(0);
		}
	}
}
