using System;
using System.IO;
using System.Linq;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Sz;

namespace UnitTestProject1
{
    [TestClass]
    public class UnitTest1
    {
        public string inputPath = "input.txt";
        public string outputPath = "output.txt";

        public static double[][] ConvertToDoubleArray(string[] arrayString)
            => arrayString.Select(line => line.Split(' ').Select(double.Parse).ToArray()).ToArray();
        public static int[][] ConvertToIntArray(string[] arrayString)
            => arrayString.Select(line => line.Split(' ').Select(int.Parse).ToArray()).ToArray();


        [TestMethod]
        public void TestOfCorrectType1()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] tarifArray = input.Take(delimiterIndex).ToArray();

            int delimiterIndex1 = Array.IndexOf(tarifArray, "/");
            string[] doubleArrayString = tarifArray.Take(delimiterIndex1).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = tarifArray.Skip(delimiterIndex1 + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(double[][]);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            Assert.IsInstanceOfType(task.arrayTarif, typeof(double[][]));
        }

        [TestMethod]
        public void TestOfCorrectReturn()
        {
            string[] input = File.ReadAllLines(inputPath);
            int delimiterIndex = Array.IndexOf(input, "-");
            string[] tarifArray = input.Take(delimiterIndex).ToArray();

            int delimiterIndex1 = Array.IndexOf(tarifArray, "/");
            string[] doubleArrayString = tarifArray.Take(delimiterIndex1).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = tarifArray.Skip(delimiterIndex1 + 1).ToArray();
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
            string[] tarifArray = input.Take(delimiterIndex).ToArray();

            int delimiterIndex1 = Array.IndexOf(tarifArray, "/");
            string[] doubleArrayString = tarifArray.Take(delimiterIndex1).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = tarifArray.Skip(delimiterIndex1 + 1).ToArray();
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
            string[] tarifArray = input.Take(delimiterIndex).ToArray();

            int delimiterIndex1 = Array.IndexOf(tarifArray, "/");
            string[] doubleArrayString = tarifArray.Take(delimiterIndex1).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = tarifArray.Skip(delimiterIndex1 + 1).ToArray();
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
            string[] tarifArray = input.Take(delimiterIndex).ToArray();

            int delimiterIndex1 = Array.IndexOf(tarifArray, "/");
            string[] doubleArrayString = tarifArray.Take(delimiterIndex1).ToArray();
            double[][] doubleArray = ConvertToDoubleArray(doubleArrayString);

            string[] intArrayString = tarifArray.Skip(delimiterIndex1 + 1).ToArray();
            int[][] intArray = ConvertToIntArray(intArrayString);

            Type arrayType = typeof(double);
            SeverZapad task = new SeverZapad(doubleArray, intArray);
            Assert.IsInstanceOfType(task.targetFunction, arrayType);
        }
    }
}
