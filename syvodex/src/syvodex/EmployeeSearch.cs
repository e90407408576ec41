using System.Data;
using System.IO;
using mon2kdbe;

namespace syvodex
{
    /// <summary>
    /// The employees of empleado.dbf for EmployeeSelector: Records holds each one's identificación
    /// (ZID, in plain form) and name (ZNAME), and SelectRow keeps the one chosen.
    /// </summary>
    sealed class EmployeeSearch
    {
        #region Propiedades Publicas

        public DataTable Records { get; private set; }
        public string Identificacion { get; private set; }
        #endregion


        #region Metodos Publicos

        /// <summary>
        /// Reads the employee table in the data folder; Records stays empty when it can't be opened.
        /// </summary>
        public EmployeeSearch(string pRutaDatos)
        {
            Records = new DataTable();
            Records.Columns.Add("ZID");
            Records.Columns.Add("ZNAME");

            BFTableClass zTablaEmpleados = new BFTableClass();
            if (zTablaEmpleados.Open(Path.Combine(pRutaDatos, "empleado.dbf")) != 0) return;

            if (zTablaEmpleados.RecCount > 0)
            {
                zTablaEmpleados.Top();
                do
                {
                    // EMPC_CODIG is stored encoded, and encoding twice gives the plain form back.
                    Records.Rows.Add(EmployeeData.EncriptarCodigo(ColumnLookup.GetString(zTablaEmpleados, "EMPC_CODIG")),
                        ColumnLookup.GetString(zTablaEmpleados, "EMPC_NOMBR"));
                }
                while (1 != zTablaEmpleados.Next());
            }
            zTablaEmpleados.Close();
        }


        public void SelectRow(DataRow pFila)
        {
            Identificacion = pFila["ZID"].ToString();
        }
        #endregion
    }
}
