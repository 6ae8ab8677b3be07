/*
 * Solves a transportation problem with the northwest corner method. Main reads a tariff matrix,
 * supplier stocks and customer demands from input.txt and hands them to SeverZapad. SeverZapad
 * fills a delivery plan of the same shape as the tariff matrix and adds up its total cost. The
 * plan and cost are traced to the console and a trace file, and written to output.txt.
 */
using System;
using System.IO;
using System.Linq;

namespace Sz
{
    public class Program
    {
		/// <summary>
		/// Each line must hold values separated by single spaces, and double.Parse reads them using
		/// the current culture.
		/// </summary>
		public static double[][] ConvertToDoubleArray(string[] arrayString) => arrayString.Select(line => line.Split(' ').Select(double.Parse).ToArray()).ToArray();
		public static int[][] ConvertToIntArray(string[] arrayString) => arrayString.Select(line => line.Split(' ').Select(int.Parse).ToArray()).ToArray();


		static void Main(string[] args)
        {
			// AutoFlush below makes each Trace write reach this file and the console right away.
			System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener("Trace and debug"));
			System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.TextWriterTraceListener(Console.Out));
			System.Diagnostics.Trace.AutoFlush = true;

			string inputFilePath = @"input.txt";
			string outputFilePath = @"output.txt";


			string[] arrayString = File.ReadAllLines(inputFilePath);

			// Only lines before the "-" line are read, so the input needs one; the lines above it
			// split at "/" into tariff rows and then supplier and customer rows.
			int separatorIndex = Array.IndexOf(arrayString, "-");
			string[] arrayStringWithoutOperator = arrayString.Take(separatorIndex).ToArray();

			int tariffSeparatorIndex = Array.IndexOf(arrayStringWithoutOperator, "/");
			string[] tariffStrings = arrayStringWithoutOperator.Take(tariffSeparatorIndex).ToArray();
			double[][] arrayTarif = ConvertToDoubleArray(tariffStrings);

			string[] suppliersAndCustomersStrings = arrayStringWithoutOperator.Skip(tariffSeparatorIndex + 1).ToArray();
			int[][] suppliersAndCustomers = ConvertToIntArray(suppliersAndCustomersStrings);



			SeverZapad sw = new SeverZapad(arrayTarif, suppliersAndCustomers);
            sw.RealizationAlg();
            System.Diagnostics.Trace.WriteLine(sw.ToString());
			File.WriteAllText(outputFilePath, sw.ToString());
			Console.ReadKey(); 
        }
    }

    public class SeverZapad
    {
        public double[][] arrayTarif;
        public int[][] arrayDelivery;
        public int[] suppliers;
        public int[] customers;
        public double targetFunction;

        public SeverZapad(double[][] arrayTarif, int[][] suppliersAndCustomers)
        {
            this.arrayTarif = arrayTarif;
            arrayDelivery = new int[arrayTarif.Count()][];
            for (int i = 0; i < arrayTarif.Count(); i++)
                arrayDelivery[i] = new int[arrayTarif[i].Count()];

            // Row 0 holds supplier stocks and row 1 holds customer demands; both arrays are shared
            // with the caller and are reduced during the run.
            suppliers = suppliersAndCustomers[0];
            customers = suppliersAndCustomers[1];
		}

		private void TargetFunction()
        {
            for (int indexRow = 0; indexRow < arrayDelivery.Count(); indexRow++)
            {
                for (int indexCol = 0; indexCol < arrayDelivery[indexRow].Count(); indexCol++)
                {
                    // Adds to the field's current value, which starts at zero for each new
                    // instance.
                    targetFunction += arrayDelivery[indexRow][indexCol] * arrayTarif[indexRow][indexCol];
                }
            }
        }

        public void RealizationAlg()
        {
            int indexSuppliers = 0;
            int indexCustomers = 0;

            // Example with suppliers [30,20] and customers [10,40]: cell [0][0] gets 10, cell
            // [0][1] gets 20 and cell [1][1] gets 20. In the last step both are used up, so both
            // indices advance and the loop ends.
            while (indexSuppliers < suppliers.Length & indexCustomers < customers.Length)
            {
                int minimumValue = Math.Min(suppliers[indexSuppliers], customers[indexCustomers]);

                suppliers[indexSuppliers] -= minimumValue;
                customers[indexCustomers] -= minimumValue;

                arrayDelivery[indexSuppliers][indexCustomers] = minimumValue;

                if (suppliers[indexSuppliers] == 0)
                    indexSuppliers++;
                if (customers[indexCustomers] == 0)
                    indexCustomers++;

            }
            TargetFunction();
        }

        public override string ToString()
        {
            string str = string.Empty;
            foreach (int[] row in arrayDelivery)
            {
                foreach (int col in row)
                    str += string.Format("{0} ", col);
                str += "\n";
            }
            // Each row already ends in "\n", so a blank line separates the plan from the cost.
            return string.Format("{0}\n{1}", str, targetFunction);
        }
    }
}
