/*
 * Holds a table cell position as a row and column pair, printed as "[row,column]"; for example,
 * row 2 and column 3 give "[2,3]".
 */
namespace Word.Utils
{

	public class CellRef
	{
        public int Row { get; set; }
        public int Column { get; set; }

		public CellRef(int row,int column)
		{
			this.Row = row;
			this.Column = column;

		}

		public override string ToString()
		{
			return string.Format("[{0},{1}]",Row,Column);
		}

	}
}
