/*
 * Maps a requested point to a corrected one using a calibration table read from two Excel
 * workbooks through OleDb. The error workbook is flattened into integers and split into 483 rows
 * of nine values: the first three are desired values and the next three are measured values. The
 * offset workbook supplies two fallback offsets. For each axis, the four rows nearest the point in
 * measured coordinates give measured-to-desired samples, and a Neville polynomial through them
 * maps the point when it lies strictly inside that axis's measured range; otherwise the offset is
 * added. Both workbooks are read again on each call, and nearPoints, RealX and RealY are
 * overwritten along the way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.IO;


namespace WindowsFormsApplication1
{
    class interpolator
    {
        /// <summary>
        /// createDataTable sizes its buffer from these: 3 * 483 * 3 = 4347 ints.
        /// </summary>
        private static int numberOfRows = 483;
        private static int numberOfcolumns =3;
        private static int numberofColumnSubsections = 3;
        private static int numberOfMins = 4;
        public static int DesiredX;
        public static int DesiredY;
        public static int RealX;
        public static int RealY;
        /// <summary>
        /// Holds (row index, distance truncated to int) for the four nearest rows of the latest
        /// call, in pick order.
        /// </summary>
        public static Pair[] nearPoints = new Pair[numberOfMins];

        public static Pair calculateMapping(int x, int y)
        {
            int[][] absoluteIntegers = new int[numberOfRows][];
            int[][] dataTable = new int[numberOfRows][];
            for(int i=0; i< numberOfRows; i++)
            {
                dataTable[i] = new int[numberOfcolumns];
                absoluteIntegers[i] = new int[numberOfcolumns];
            }
            String filePath = "NEW ERROR TABLE.xlsx";

            int[] arrayDataTable = createDataTable(filePath);

            String fileOffsetPath = "offset extra.xlsx";
            int[] offSetValues = createDataTable(fileOffsetPath);
            // Only the first two values of the offset workbook are used, x offset first and then y
            // offset.
            int offsetdesiredX = offSetValues[0];
            int offsetdesiredY = offSetValues[1];
            // Each maximum starts at int.MinValue and each minimum at int.MaxValue, so the first
            // row sets both.
            int maxRealX = int.MinValue;
            int minRealX = int.MaxValue;

            int maxRealY = int.MinValue;
            int minRealY = int.MaxValue;

            bool insideTableX = false;
            bool insideTableY = false;




            int j = 0;
            // Steps nine values per row. For row j, with i = 9j, values i..i+2 go to
            // absoluteIntegers and i+3..i+5 go to dataTable; i+6..i+8 are not read. Only the
            // measured x and y (k = 0 and 1) set the range bounds.
            for (int i = 0; i < numberOfRows * numberOfcolumns * numberofColumnSubsections; i = i + numberOfcolumns * numberofColumnSubsections)
            {
                for (int k = 0; k < numberofColumnSubsections; k++)
                {
                    absoluteIntegers[j][k] = arrayDataTable[i + k];
                    dataTable[j][k] = arrayDataTable[i + k + numberofColumnSubsections];
                    if (k == 0)
                    {
                        if (dataTable[j][k] > maxRealX)
                        {
                            maxRealX = dataTable[j][k];
                        }
                        if (dataTable[j][k] < minRealX)
                        {
                            minRealX = dataTable[j][k];
                        }
                    }
                    if (k == 1)
                    {
                        if (dataTable[j][k] > maxRealY)
                        {
                            maxRealY = dataTable[j][k];
                        }
                        if (dataTable[j][k] < minRealY)
                        {
                            minRealY = dataTable[j][k];
                        }



                    }

                }
                j++;

            }


          





            int[] desiredPoint = { x, y };
    

            // The comparison is strict, so a point equal to a bound counts as outside: with
            // measured x from 100 to 900, x = 900 gets the offset and is not interpolated.
            if (desiredPoint[0] < maxRealX && desiredPoint[0] > minRealX)
            {
                insideTableX = true;

            }
            if (desiredPoint[1] < maxRealY && desiredPoint[1] > minRealY)
            {
                insideTableY = true;

            }


            // res[0] holds the x-axis samples and res[1] the y-axis samples. In each Pair, x is
            // the measured value and y is the desired value, so the polynomial maps measured to
            // desired.
            Pair[][] res = findNearestPoints(x, y, dataTable, absoluteIntegers);

            for (int i=0; i<res.Length; i++)
            {
                double[] x_val = new double[res[0].Length];
                double[] y_val = new double[res[0].Length];

                for (int j1 = 0; j1 < res[0].Length; j1++)
                {
                    x_val[j1] = res[i][j1].x;
                    y_val[j1] = res[i][j1].y;

                }
                int numsOfXy = numberOfMins;

                // A sample whose x value repeats that of an earlier one is replaced by the last live
                // one and the count shrinks; slot k is then compared again, since it now holds the
                // moved sample. Neville interpolation needs distinct x values.
                for (int j1 = 0; j1 < numsOfXy - 1; j1++)
                {
                    for (int k = j1 + 1; k < numsOfXy; k++)
                    {
                        if(x_val[j1] == x_val[k])
                        {
                            // Example with four samples: x_val {10, 12, 10, 15}. At j1 = 0, k = 2
                            // matches, slot 2 takes 15, the count drops to 3, and the result is
                            // {10, 12, 15}.
                            x_val[k] = x_val[numsOfXy-1];
                            y_val[k] = y_val[numsOfXy - 1];
                            numsOfXy--;
                            k--;

                        }
                    }
                }
                double[] xValues = new double[numsOfXy];
                double[] yValues = new double[numsOfXy];

                for (int j1 = 0; j1 < numsOfXy; j1++)
                {
                    xValues[j1] = x_val[j1];
                    yValues[j1] = y_val[j1];

                }




                // Interpolation runs per axis only when the point lies inside that axis's measured
                // range. Otherwise the axis keeps the raw value and gets the offset below.
                if ((i == 0 && insideTableX) || i == 1 && insideTableY)
                {
                    var interpolator = MathNet.Numerics.Interpolation.NevillePolynomialInterpolation.Interpolate(xValues, yValues);

                    // The cast truncates toward zero, so 123.9 becomes 123 and -4.7 becomes -4.
                    desiredPoint[i] = (int)interpolator.Interpolate(desiredPoint[i]);
                }


            }

            desiredPoint[0] = !insideTableX ? desiredPoint[0] + offsetdesiredX : desiredPoint[0];

            desiredPoint[1] = !insideTableY ? desiredPoint[1] + offsetdesiredY : desiredPoint[1];


            Pair pair = new Pair(desiredPoint[0], desiredPoint[1]);

            // Looks for a row whose desired point equals the result. If several rows match, the
            // last one sets RealX and RealY; if none matches, both keep their values from an
            // earlier call.
            for (int i=0; i< numberOfRows; i++)
            {
                if (pair.x == absoluteIntegers[i][0] && pair.y == absoluteIntegers[i][1])
                {
                    RealX = dataTable[i][0];
                    RealY = dataTable[i][1];
                }
            }
            
       
            return pair;

        }



        /// <summary>
        /// Distances are measured from the query point to each row's x and y in real, so real must
        /// hold the measured rows and desired the desired rows. The two four-element arrays are
        /// filled by findMins.
        /// </summary>
        public static Pair[][] findNearestPoints(int desiredX, int desiredY, int[][] real, int[][] desired)
        {

          Pair[][] coordinatesOfNearPoints = new Pair[2][];

            for (int i = 0; i < 2; i++)
            {
                coordinatesOfNearPoints[i] = new Pair[numberOfMins];
            }


                double[] distances = new double[numberOfRows];
            for (int i = 0; i < numberOfRows; i++)
            {
                distances[i] = distance(real[i][0], real[i][1], desiredX, desiredY);
            }
            findMins(distances, coordinatesOfNearPoints, desired, real);

            return coordinatesOfNearPoints;
        }




        /// <summary>
        /// Collects each nonblank cell of each sheet into one flat Int32 array, in sheet, row and
        /// cell order. Blank cells are skipped, not counted, so the row layout depends on the cells
        /// being filled. Reading stops once index reaches 4346, and any slots not reached stay
        /// zero. A cell that is not an integer makes Convert throw.
        /// </summary>
        public static int[] createDataTable(String filePath)
        {
            int index = 0;
            List<DataTable> response = ImportExcel(filePath);
            int[] arrayDataTable = new int[numberOfcolumns * numberOfRows * numberofColumnSubsections];

            // Add rows for all table 

            foreach (DataTable dtMain in response)
            {
                foreach (DataRow dr in dtMain.Rows)
                {
                    foreach (object data in dr.ItemArray)
                    {
                        if (!data.ToString().Trim().Equals(""))
                        {
                            arrayDataTable[index] = Convert.ToInt32(data.ToString());
                            index++;
                            if (index >= (numberOfcolumns * numberOfRows * numberofColumnSubsections - 1))
                                return arrayDataTable;

                        }
                    }



                }
            }
            return arrayDataTable;


        }








        public static List<DataTable> ImportExcel(string FileName)
        {
            List<DataTable> DataTableList = new List<DataTable>();
            string Import_ConnectionString = string.Empty;
            string extension = Path.GetExtension(FileName);
            // The extension, compared without regard to case, picks the OleDb provider: .xls uses
            // Jet 4.0 and .xlsx uses ACE 12.0. Any other extension leaves the connection string
            // empty, and Open then throws.
            if (extension.Equals(".xls", StringComparison.CurrentCultureIgnoreCase))
                 {
                     Import_ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source={0};Extended Properties=Excel 8.0";
                 }
                 else if (extension.Equals(".xlsx", StringComparison.CurrentCultureIgnoreCase))
                 {
                     Import_ConnectionString = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=Excel 8.0";
                 }
            DataTable DataTableSheet = null;
            using (var conn = new System.Data.OleDb.OleDbConnection(string.Format(Import_ConnectionString, FileName)))
            {
                conn.Open();
                // Tables_Info lists each table the provider exposes. Each one is loaded into its
                // own DataTable named after it, in schema order.
                var schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables_Info, null);
                foreach (DataRow dr in schemaTable.Rows)
                {
                    
                        using (var cmd = new System.Data.OleDb.OleDbCommand())
                        {
                            cmd.Connection = conn;
                            cmd.CommandText = string.Format("SELECT * FROM [{0}]", dr["TABLE_NAME"].ToString());
                            using (var da = new System.Data.OleDb.OleDbDataAdapter())
                            {
                                da.SelectCommand = cmd;
                                DataTableSheet = new DataTable(dr["TABLE_NAME"].ToString());
                                da.Fill(DataTableSheet);
                                DataTableList.Add(DataTableSheet);
                            }
                        }
                 }
            }
            return DataTableList;

        }

        public static double distance(int x1, int y1, int x2, int y2)
        {
            // Euclidean distance: (0,0) and (3,4) give 5. The squares are summed as int before
            // Math.Sqrt.
            return Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
        }

        /// <summary>
        /// Picks four rows in order of increasing distance. For the nearest, when several rows
        /// share the smallest distance, the last one is taken. Each later pass takes the smallest
        /// distance strictly greater than the previous pick and below 10^5, so a row tied with an
        /// earlier pick is passed over. For example, distances 3, 5, 5, 7, 9 yield the rows at 3,
        /// the first 5, 7 and 9.
        /// </summary>
        public static void findMins(double[] distances, Pair[][] result, int[][] desired, int[][] real)
        {
            int cnt = 1;
            int index = 0;
            double minValue = distances.Min<double>();
            for (int i = 0; i < distances.Length; i++)
            {
                if (distances[i] == minValue)
                {
                    index = i;
                }
            }


            // Each Pair is (measured, desired) for one axis, so pairx.y and pairy.y are the
            // nearest row's desired x and y, which the loop below compares against.
            Pair pairx = new Pair(real[index][0], desired[index][0]);
            Pair pairy = new Pair(real[index][1], desired[index][1]);
            nearPoints[0] = new Pair(index, (int)distances[index]);
            result[0][0] = pairx;
            result[1][0] = pairy;
            while (cnt != numberOfMins)
            {


                double min = Math.Pow(10, 5);
                int in1 = 0;
                for (int i = 0; i < distances.Length; i++)
                {
                    // Rows whose desired point equals the nearest row's desired point are skipped.
                    if (distances[i] < min && distances[i] > minValue && !samePoint(pairx.y, pairy.y,desired[i][0],desired[i][1]))
                    {
                        min = distances[i];
                        in1 = i;
                    }
                }
                minValue = min;
                Pair pairx1 = new Pair(real[in1][0], desired[in1][0]);
                Pair pairy1 = new Pair(real[in1][1], desired[in1][1]);
                result[0][cnt] = pairx1;
                result[1][cnt] = pairy1;
                nearPoints[cnt] = new Pair(in1, (int)min);
                cnt++;
            }
        }

        public static bool samePoint(double x1, double y1, double x2, double y2)
        {
            if (x1 != x2)
                return false;
            if (y1 != y2)
                return false;
            return true;
        }




    }

    /// <summary>
    /// Holds two doubles set from ints. calculateMapping uses it as an (x, y) point, findMins as
    /// (measured, desired) samples, and nearPoints as (row index, distance).
    /// </summary>
    class Pair
    {
        public double x;
        public double y;

        public Pair(int x, int y)
        {
            this.x = x;
            this.y = y;
        }





    }




}
