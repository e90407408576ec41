/*
 * Looks up one employee by identification in two dBase tables, empleado.dbf and relevo.dbf, and
 * copies that employee's flags into read-only properties. A caller constructs it with a data
 * folder and identification, calls TryLoad, then reads Found, Title, Code, Label and the marks.
 * TryLoad encodes the identification with EncriptarCodigo and scans the employee table for it,
 * then scans the relief table for the same code. Both table cursors are left on the matching rows,
 * and the field reads come from those rows. Most CheckMark values come through ConvertirMarca.
 * Title receives any error text through ReportarError.
 */
using mon2kdbe;

namespace syvodex
{
    sealed class EmployeeData
    {
        #region Variables y Constants

        /// <summary>
        /// Folder that holds both tables; TryLoad appends a backslash and the file name, so a
        /// folder ending in a backslash yields a doubled separator.
        /// </summary>
        private readonly string _rutaDatos;
        /// <summary>
        /// Kept in plain form; TryLoad encodes it once before comparing it with the stored
        /// EMPC_CODIG values.
        /// </summary>
        private readonly string _identificacion;
        private readonly decimal _salario;
        #endregion


        #region Propiedades Publicas

        /// <summary>
        /// Holds the last error message from ReportarError; TryLoad clears it to empty at the start
        /// of every call.
        /// </summary>
        public string Title { get; private set; }
        /// <summary>
        /// Set to true only when the code is found in both tables; an empty employee table leaves
        /// it false even though TryLoad returns true.
        /// </summary>
        public bool Found { get; private set; }
        public string Code { get; private set; }
        public string Label { get; private set; }
        /// <summary>
        /// The CheckMark properties are three-state values decoded by ConvertirMarca, while Enfer,
        /// Conyu and Condi below are plain bools read with GetBool.
        /// </summary>
        public CheckMark Inssp { get; private set; }
        public CheckMark Embar { get; private set; }
        public CheckMark Coleg { get; private set; }
        public CheckMark Ccss { get; private set; }
        public bool Enfer { get; private set; }
        public bool Conyu { get; private set; }
        public CheckMark Apago { get; private set; }
        public bool Condi { get; private set; }
        public CheckMark Arlun { get; private set; }
        public CheckMark InvAg { get; private set; }
        public CheckMark InvAj { get; private set; }
        public CheckMark InvOj { get; private set; }
        public CheckMark InvOv { get; private set; }
        public CheckMark InvPg { get; private set; }
        public CheckMark InvPj { get; private set; }
        public CheckMark InvPv { get; private set; }
        public CheckMark AveVi { get; private set; }
        public CheckMark AvePe { get; private set; }
        public CheckMark Inva { get; private set; }
        public CheckMark Tia5g { get; private set; }
        public CheckMark Tia5j { get; private set; }
        public CheckMark Tia5p { get; private set; }
        public CheckMark TiauG { get; private set; }
        public CheckMark TiauJ { get; private set; }
        public CheckMark TiauP { get; private set; }
        public CheckMark TiauV { get; private set; }
        public CheckMark Ti15g { get; private set; }
        public CheckMark PenPg { get; private set; }
        public CheckMark PenPj { get; private set; }
        public CheckMark PenPv { get; private set; }
        public CheckMark PenOv { get; private set; }
        public CheckMark InvAv { get; private set; }
        public CheckMark InvOg { get; private set; }
        public CheckMark Dobla { get; private set; }
        #endregion


        #region Metodos Publicos

        /// <summary>
        /// Only stores the arguments; no table is opened until TryLoad.
        /// </summary>
        public EmployeeData(string pRutaDatos, string pIdentificacion, decimal pSalario)
        {
            _rutaDatos = pRutaDatos;
            _identificacion = pIdentificacion;
            _salario = pSalario;
        }


        /// <summary>
        /// Returns false when either table fails to open or the employee is not found, with Title
        /// holding the reason. It returns true when the employee is found, or when the employee
        /// table has no records; in that case every mark is Checked and Label carries a notice.
        /// Callers need Found to tell these two true cases apart.
        /// </summary>
        public bool TryLoad()
        {
            bool zRetorno = false;

            Title = string.Empty;
            Found = false;

            string zNombreTabla;
            // Encoding the search key, rather than decoding every stored code, means each row
            // costs one string comparison.
            string zIdentificacionEncriptada = EncriptarCodigo(_identificacion);

            BFTableClass zTablaEmpleados = new BFTableClass();

            zNombreTabla = _rutaDatos + @"\empleado.dbf";
            // Any nonzero result from Open is treated as failure, and the method returns before
            // the relief table is touched.
            if (zTablaEmpleados.Open(zNombreTabla) != 0)
            {
                ReportarError(string.Format("Error al abrir la tabla '{0}'.", zNombreTabla));
                return zRetorno;
            }

            BFTableClass zTablaRelevos = new BFTableClass();

            zNombreTabla = _rutaDatos + @"\relevo.dbf";
            if (zTablaRelevos.Open(zNombreTabla) != 0)
            {
                ReportarError(string.Format("Error al abrir la tabla '{0}'.", zNombreTabla));
                // The employee table is already open at this point, so it is closed here before
                // the early return.
                zTablaEmpleados.Close();
                return zRetorno;
            }

            if (zTablaEmpleados.RecCount > 0)
            {
                //Verifica si existe el empleado
                bool zEncontrado = false;
                // Resets every mark to Unchecked before searching, so a not-found result leaves no
                // flags from an earlier load.
                EstablecerMarcas(false);
                zTablaEmpleados.Top();
                do
                {
                    // Exact string equality on the encoded value; any difference in padding or
                    // case means no match.
                    if (zIdentificacionEncriptada == ColumnLookup.GetString(zTablaEmpleados, "EMPC_CODIG"))
                    {
                        // Rewinds the relief table each time an employee matches, so its scan
                        // always starts from the first record.
                        zTablaRelevos.Top();
                        do
                        {
                            if (zIdentificacionEncriptada == ColumnLookup.GetString(zTablaRelevos, "EMPC_CODIG"))
                            {
                                zEncontrado = true;
                                // Breaking here leaves the relief cursor on the matching row,
                                // which the Inva, Tia5j, Tia5p, Ti15g and Dobla reads below depend
                                // on.
                                break;
                            }
                        }
                        while (1 != zTablaRelevos.Next());
                        // Leaves the outer loop after the first employee match even if the relief
                        // scan failed, so the employee cursor stays on that row and later rows
                        // with the same code are never examined.
                        break;
                    }
                }
                while (1 != zTablaEmpleados.Next());

                //Actualiza el empleado (si lo encontró)
                if (zEncontrado)
                {
                    // These reads use whatever row each table's cursor currently sits on, which is
                    // the matched row set by the loops above.
                    Code = ColumnLookup.GetString(zTablaEmpleados, "EMPC_NOMBR");
                    Label = ColumnLookup.GetString(zTablaEmpleados, "LIGC_COD");

                    Inssp = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INSSP"));
                    Embar = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_EMBAR"));
                    Coleg = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_COLEG"));
                    Ccss = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_CCSS"));

                    Enfer = ColumnLookup.GetBool(zTablaEmpleados, "EMPI_ENFER");
                    Conyu = ColumnLookup.GetBool(zTablaEmpleados, "EMPI_CONYU");

                    Apago = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_APAGO"));
                    Condi = ColumnLookup.GetBool(zTablaEmpleados, "EMPI_CONDI");
                    Arlun = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_ARLUN"));

                    InvAg = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVAG"));
                    InvAj = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVAJ"));
                    InvAv = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVAV"));
                    InvOg = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVOG"));
                    InvOj = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVOJ"));
                    InvOv = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVOV"));
                    InvPg = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVPG"));
                    InvPj = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVPJ"));
                    InvPv = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_INVPV"));
                    AveVi = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_AVEVI"));
                    AvePe = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_AVEPE"));
                    // Read from the relief table, as are Tia5j, Tia5p, Ti15g and Dobla further
                    // down.
                    Inva = ConvertirMarca(ColumnLookup.GetString(zTablaRelevos, "EMPC_INVA"));

                    Tia5g = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_TIA5G"));
                    Tia5j = ConvertirMarca(ColumnLookup.GetString(zTablaRelevos, "EMPC_TIA5J"));
                    Tia5p = ConvertirMarca(ColumnLookup.GetString(zTablaRelevos, "EMPC_TIA5P"));

                    TiauG = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_TIAUG"));
                    TiauJ = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_TIAUJ"));
                    TiauP = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_TIAUP"));
                    TiauV = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_TIAUV"));

                    Ti15g = ConvertirMarca(ColumnLookup.GetString(zTablaRelevos, "EMPC_TI15G"));

                    PenPg = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_PENPG"));
                    PenPj = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_PENPJ"));
                    PenPv = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_PENPV"));
                    PenOv = ConvertirMarca(ColumnLookup.GetString(zTablaEmpleados, "EMPC_PENOV"));
                    Dobla = ConvertirMarca(ColumnLookup.GetString(zTablaRelevos, "EMPC_DOBLA"));

                    Found = true;
                    zRetorno = true;
                }
                else
                {
                    //NO encontró el empleado
                    // Found stays false on this not-found branch; only a successful load sets it.
                    ReportarError("No existe el empleado con esa identificación.");
                }

            }//ZTablaEmpleados.RecCount > 0
            else
            {
                //NO hay registros
                EstablecerMarcas(true);
                // The empty-table branch sets Checked marks and a notice in Label but leaves Found
                // false and Title empty.
                Code = string.Empty;
                Label = "No hay empleados registrados.";
                zRetorno = true;
            }

            // Both tables are closed on every path that gets past the two Open calls.
            zTablaEmpleados.Close();
            zTablaRelevos.Close();

            return zRetorno;
        }
        #endregion


        #region Metodos Privados

        /// <summary>
        /// Only stores the message in Title; nothing is thrown or shown, so callers must check
        /// TryLoad's result and read Title.
        /// </summary>
        private void ReportarError(string pMensaje)
        {
            Title = pMensaje;
        }


        /// <summary>
        /// Sets every mark to one state. Checked/true is used for an empty table and
        /// Unchecked/false before a search. The plain bool flags take pMarcado directly.
        /// </summary>
        private void EstablecerMarcas(bool pMarcado)
        {
            CheckMark zMarca;

            if (pMarcado)
            {
                zMarca = CheckMark.Checked;
            }
            else
            {
                zMarca = CheckMark.Unchecked;
            }

            Inssp = zMarca;
            Embar = zMarca;
            Coleg = zMarca;
            Enfer = pMarcado;
            Conyu = pMarcado;
            Apago = zMarca;
            Ccss = zMarca;
            Condi = pMarcado;
            Arlun = zMarca;
            InvAg = zMarca;
            InvAj = zMarca;
            InvAv = zMarca;
            InvOg = zMarca;
            InvOj = zMarca;
            InvOv = zMarca;
            InvPg = zMarca;
            InvPj = zMarca;
            InvPv = zMarca;
            AveVi = zMarca;
            AvePe = zMarca;
            Inva = zMarca;
            Tia5g = zMarca;
            Tia5j = zMarca;
            Tia5p = zMarca;
            TiauG = zMarca;
            TiauJ = zMarca;
            TiauP = zMarca;
            TiauV = zMarca;
            Ti15g = zMarca;
            PenPg = zMarca;
            PenPj = zMarca;
            PenPv = zMarca;
            PenOv = zMarca;
            Dobla = zMarca;
        }


        /// <summary>
        /// XORs each character with a key that starts at 22 and grows by one per position. For
        /// example, 'A' (65) in first position gives 65 XOR 22 = 87, 'W'. Because XOR undoes
        /// itself, encoding an encoded string with the same positions returns the input.
        /// </summary>
        internal static string EncriptarCodigo(string pCodigo)
        {
            string zRetorno = string.Empty;
            // Null and empty input both give an empty string, and that empty string matches any
            // stored EMPC_CODIG that reads back empty.
            if (string.IsNullOrEmpty(pCodigo)) return zRetorno;

            long zPlus = 1;
            foreach (char zX in pCodigo)
            {
                // Addition binds tighter than XOR, so this is zX ^ (zPlus + 21), not (zX ^ zPlus)
                // + 21.
                zRetorno += (char)(zX ^ zPlus + 21);
                zPlus++;
            }

            return zRetorno;
        }


        /// <summary>
        /// Maps "1" to Checked and "2" to Partial. Any other text, including null, empty or a
        /// padded " 1", becomes Unchecked.
        /// </summary>
        private CheckMark ConvertirMarca(string pValor)
        {
            CheckMark zResultado = CheckMark.Unchecked;

            if (pValor == "1")
            {
                zResultado = CheckMark.Checked;
            }
            else if (pValor == "2")
            {
                zResultado = CheckMark.Partial;
            }

            return zResultado;
        }

        #endregion
    }
}
