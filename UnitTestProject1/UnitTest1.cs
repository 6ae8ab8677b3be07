/*
 * Tests for the SeverZapad transport-plan class. Five tests read input.txt from the working
 * directory and cut it at the "-" line, ignoring what follows. They split the rest at the "/"
 * line, parsing the rows above it as the tariff matrix and the rows below it as integer rows for
 * the constructor. Those tests only check the runtime types of fields and of ToString. Two more
 * check real results: one runs the console program in a temporary folder, the other runs
 * RealizationAlg on a hand-built 2 by 2 case.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sz;

namespace UnitTestProject1
{
    [TestClass]
    public class UnitTest1
    {
        /// <summary>
        /// Relative path, resolved against the test run's working directory; the five parsing tests
        /// all read this one file.
        /// </summary>
        public string inputPath = "input.txt";
        public string outputPath = "output.txt";

        /// <summary>
        /// Turns each line into one row of numbers; values must be separated by single spaces,
        /// since a doubled space gives an empty token that Parse rejects, and double.Parse follows
        /// the current culture's decimal separator.
        /// </summary>
        public static double[][] ConvertToDoubleArray(string[] arrayString)
            => arrayString.Select(line => line.Split(' ').Select(double.Parse).ToArray()).ToArray();
        public static int[][] ConvertToIntArray(string[] arrayString)
            => arrayString.Select(line => line.Split(' ').Select(int.Parse).ToArray()).ToArray();


        [TestMethod]
        public void TestOfCorrectTypeArrayTarif()
        {
            string[] input = File.ReadAllLines(inputPath);
            // Only lines before the "-" marker are used, so the input must contain that exact
            // line.
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] linesBeforeDelimiter = input.Take(delimiterIndex).ToArray();

            // The "/" line must also be present; it separates the tariff rows from the integer
            // rows.
            int tariffDelimiterIndex = Array.IndexOf(linesBeforeDelimiter, "/");
            string[] doubleArrayString = linesBeforeDelimiter.Take(tariffDelimiterIndex).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            // Skipping one extra line drops the "/" itself; in the process test's sample the first
            // row here holds supplier stocks and the second customer demands.
            string[] intArrayString = linesBeforeDelimiter.Skip(tariffDelimiterIndex + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            SeverZapad task = new SeverZapad(doubleArray, intArray);
            // IsInstanceOfType fails on null, so this passes only if the field holds a double[][];
            // the values inside are not checked.
            Assert.IsInstanceOfType(task.arrayTarif, typeof(double[][]));
        }

        [TestMethod]
        public void TestOfCorrectReturn()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] linesBeforeDelimiter = input.Take(delimiterIndex).ToArray();

            int tariffDelimiterIndex = Array.IndexOf(linesBeforeDelimiter, "/");
            string[] doubleArrayString = linesBeforeDelimiter.Take(tariffDelimiterIndex).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = linesBeforeDelimiter.Skip(tariffDelimiterIndex + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(string);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            Assert.IsInstanceOfType(task.ToString(), arrayType);
        }

        [TestMethod]
        public void TestOfCorrectTypearrayDelivery()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] linesBeforeDelimiter = input.Take(delimiterIndex).ToArray();

            int tariffDelimiterIndex = Array.IndexOf(linesBeforeDelimiter, "/");
            string[] doubleArrayString = linesBeforeDelimiter.Take(tariffDelimiterIndex).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = linesBeforeDelimiter.Skip(tariffDelimiterIndex + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(int[][]);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            Assert.IsInstanceOfType(task.arrayDelivery, arrayType);
        }

        [TestMethod]
        public void TestOfCorrectTypeSuppliers()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] linesBeforeDelimiter = input.Take(delimiterIndex).ToArray();

            int tariffDelimiterIndex = Array.IndexOf(linesBeforeDelimiter, "/");
            string[] doubleArrayString = linesBeforeDelimiter.Take(tariffDelimiterIndex).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = linesBeforeDelimiter.Skip(tariffDelimiterIndex + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(int[]);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            Assert.IsInstanceOfType(task.suppliers, arrayType);
        }

        [TestMethod]
        public void TestOfCorrectTypeTargetFunction()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] linesBeforeDelimiter = input.Take(delimiterIndex).ToArray();

            int tariffDelimiterIndex = Array.IndexOf(linesBeforeDelimiter, "/");
            string[] doubleArrayString = linesBeforeDelimiter.Take(tariffDelimiterIndex).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = linesBeforeDelimiter.Skip(tariffDelimiterIndex + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(double);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            // Only the boxed type of targetFunction is checked, not its value.
            Assert.IsInstanceOfType(task.targetFunction, arrayType);
        }

        [TestMethod]
        public void TestProgramWritesPlanAndCost()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // Sample: tariff rows 1 2 3 and 4 5 6, stocks 10 and 20, demands 5, 10 and 15; the
            // text after "-" must be ignored by the program.
            File.WriteAllText(Path.Combine(folder, "input.txt"), "1 2 3\n4 5 6\n/\n10 20\n5 10 15\n-\nthis line is ignored\n");

            // The child gets the temporary folder as its working directory, so the relative
            // input.txt and output.txt resolve there; ConsoleApp1.dll must sit in the test output
            // directory.
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "ConsoleApp1.dll"));
            info.WorkingDirectory = folder;
            info.RedirectStandardInput = true;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            Process process = Process.Start(info);
            // Stdout is read to the end before WaitForExit so the child cannot stall on a full
            // output pipe.
            string consoleOutput = process.StandardOutput.ReadToEnd();
            process.WaitForExit();

            // Northwest-corner trace: (0,0) takes 5 and fills customer 1, (0,1) takes supplier 1's
            // last 5, (1,1) adds 5 to finish customer 2, (1,2) gets 15; cost 5*1+5*2+5*5+15*6 =
            // 130. Each row ends in a space, and a blank line comes before the cost.
            string expected = "5 5 0 \n0 5 15 \n\n130";
            Assert.AreEqual(expected, File.ReadAllText(Path.Combine(folder, "output.txt")));
            StringAssert.Contains(consoleOutput, expected);
            // Runs only when both asserts pass.
            Directory.Delete(folder, true);
        }

        [TestMethod]
        public void TestRealizationAlgMovesBothIndicesWhenStockAndDemandRunOutTogether()
        {
            // Stocks and demands are both 10 and 20, so at (0,0) supplier 1 and customer 1 run out
            // together and the next delivery must come from (1,1); cost is 10*1+20*4 = 90.
            double[][] arrayTarif = { new double[] { 1, 2 }, new double[] { 3, 4 } };
            int[][] suppliersAndCustomers = { new int[] { 10, 20 }, new int[] { 10, 20 } };

            SeverZapad task = new SeverZapad(arrayTarif, suppliersAndCustomers);
            task.RealizationAlg();

            CollectionAssert.AreEqual(new int[] { 10, 0 }, task.arrayDelivery[0]);
            CollectionAssert.AreEqual(new int[] { 0, 20 }, task.arrayDelivery[1]);
            Assert.AreEqual(90.0, task.targetFunction);
            Assert.AreEqual("10 0 \n0 20 \n\n90", task.ToString());
        }
    }
}
