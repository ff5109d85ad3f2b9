/*
 * Exposes a set of SQL Server stored procedures as typed C# methods on a LINQ to SQL DataContext.
 * Every wrapper hands its own MethodInfo and its arguments, in declaration order, to
 * ExecuteMethodCall. That call reads the Function and Parameter attributes to name the procedure
 * and type each parameter, then runs it on this context's connection. Parameters declared ref
 * travel both ways, and each wrapper copies their returned values back by zero-based position in
 * its own parameter list. It then returns the procedure's integer return status, a result set, or
 * nothing. All instances share one static attribute-based mapping source, and the methods keep no
 * other state between calls.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Reflection;
using System.Linq.Expressions;
using System.Xml.Linq;

namespace JalviVan.Conversor.Data.Database
{
	public partial class dbPDVDataContextDataContext : System.Data.Linq.DataContext
	{
		
		/// <summary>
		/// One AttributeMappingSource is shared by every instance, so the mapping metadata read
		/// from the attributes below is built once and reused rather than rebuilt for each new
		/// context. Both constructors pass this same object to the base class.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes its connection string from the application settings entry dbPDVConnectionString.
		/// To point callers of this constructor at another database, change that setting rather
		/// than the code.
		/// </summary>
		public dbPDVDataContextDataContext() : 
				base(global::JalviVan.Conversor.Data.Properties.Settings.Default.dbPDVConnectionString, mappingSource)
		{
		}
		
		/// <summary>
		/// Uses the given connection string instead of the settings entry and hands it unchanged to
		/// the base DataContext, so any form the base class accepts works here.
		/// </summary>
		public dbPDVDataContextDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// The Name in FunctionAttribute is the procedure actually executed. Renaming the C# method
		/// does not change the call, but editing this string does. The C# parameter names also
		/// become the SQL parameter names, since no ParameterAttribute gives one. ref string and
		/// ref Guid? become input-output parameters, so whatever the caller puts in ret and retId
		/// is sent to the server as well as read back.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_ArqSync")]
		public int is_ArqSync([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idSync, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			// GetCurrentMethod yields this very wrapper, whose attributes drive the mapping. The
			// argument list after it must match the method's parameters in count and order,
			// because values are bound to parameters by position, not by name.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idSync, idUsuario, idLojaMaster, ret, retId);
			// Output values are fetched by index into the parameter list. idSync is 0, idUsuario 1
			// and idLojaMaster 2, so ret is 3 and retId is 4. Adding or reordering a parameter
			// shifts these indices, and the change must be mirrored here.
			ret = ((string)(result.GetParameterValue(3)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(4)));
			// ReturnValue carries the procedure's RETURN status as a boxed object, and the
			// unboxing cast expects an int in it.
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Same shape as is_ArqSync but with thirteen parameters. arqSync goes out as
		/// VarBinary(MAX) from a LINQ Binary, descSync as NVarChar(4000), and indAcao as a single
		/// Char(1) character.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.config_logSyncV2")]
		public int config_logSyncV2([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idSync, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpSync, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="DateTime")] System.Nullable<System.DateTime> dReferencia, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nroProduto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> nroCadastro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="VarBinary(MAX)")] System.Data.Linq.Binary arqSync, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string descSync, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCaixa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idSync, tpSync, dReferencia, nroProduto, nroCadastro, arqSync, descSync, idCaixa, idUsuario, idLojaMaster, ret, retId);
			// Counting from zero, indAcao is 0, descSync 7 and idLojaMaster 10, which puts ret at
			// 11 and retId at 12.
			ret = ((string)(result.GetParameterValue(11)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(12)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// This and the four wrappers after it share one eight-parameter signature. They return
		/// void, so the procedure's return status is dropped, and callers get feedback only through
		/// ret and retId. The two XElement arguments are sent as SQL Xml parameters.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeCancelar")]
		public void is_NFeCancelar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			// retTexto and retNumero are plain inputs here. They are only read back in
			// is_NFeRetornoWS, where they are ref.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, ret, retId);
			// idMov through retNumero fill indices 0 to 5, leaving ret at 6 and retId at 7.
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
		}
		
		/// <summary>
		/// Identical in parameters and output handling to is_NFeCancelar; only the mapped procedure
		/// name differs. The same indices, 6 and 7, therefore apply below.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeCCe")]
		public void is_NFeCCe([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, ret, retId);
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
		}
		
		/// <summary>
		/// Same eight-parameter layout and output handling as is_NFeCancelar, aimed at a different
		/// procedure.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeConsultar")]
		public void is_NFeConsultar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, ret, retId);
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
		}
		
		/// <summary>
		/// Same layout again. ret is read back from index 6 and retId from index 7, because six
		/// inputs precede them.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeEnviar")]
		public void is_NFeEnviar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, ret, retId);
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
		}

		/// <summary>
		/// Differs from the preceding four wrappers only in ret being declared NVarChar(255) rather
		/// than NVarChar(4000). That DbType sets the size of the output parameter the provider
		/// builds for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeInutilizar")]
		public void is_NFeInutilizar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, ret, retId);
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
		}
		
		/// <summary>
		/// Takes no idMov and adds idUsuario, idCaixa and idLojaMaster after retNumero. Its ten
		/// parameters run from tpStatus at 0 to idLojaMaster at 7, which places ret at 8 and retId
		/// at 9, unlike the 6 and 7 of its neighbours.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeInutilizarFaixa")]
		public void is_NFeInutilizarFaixa([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> retNumero, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idCaixa, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			// Arguments follow that shifted order exactly. Passing them in the order of the other
			// NFe wrappers would bind the values to the wrong procedure parameters.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero, idUsuario, idCaixa, idLojaMaster, ret, retId);
			ret = ((string)(result.GetParameterValue(8)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(9)));
		}
		
		/// <summary>
		/// Here the text and number are the outputs. retTexto and retNumero are ref and read back
		/// at indices 4 and 5, after idMov, tpStatus and the two XML arguments, and there is no ret
		/// or retId. retTexto is typed NVarChar(4000) here, against NVarChar(250) where it is only
		/// an input.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_NFeRetornoWS")]
		public void is_NFeRetornoWS([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpStatus, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlEnvio, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement arqXmlRetorno, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string retTexto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retNumero)
		{
			// Since retTexto and retNumero are input-output, the caller's starting values for them
			// are sent along with the four inputs.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, tpStatus, arqXmlEnvio, arqXmlRetorno, retTexto, retNumero);
			retTexto = ((string)(result.GetParameterValue(4)));
			retNumero = ((System.Nullable<int>)(result.GetParameterValue(5)));
		}
		
		/// <summary>
		/// A single input and no ref parameters, so the procedure's integer return status is the
		/// only feedback the caller receives.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.is_PreArqProcessar")]
		public int is_PreArqProcessar([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idRecepcao)
		{
			// ReturnValue is unboxed directly, as there is nothing else to copy back.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idRecepcao);
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Eight parameters: six inputs, then the output pair. novotpMov and novoNNF are int
		/// inputs, and retTextoTb is capped at NVarChar(250).
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovAtTpMov")]
		public int sp_evMovAtTpMov([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> novotpMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> novoNNF, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(250)")] string retTextoTb, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retid)
		{
			// The output pair is spelled ret and retid here; the reads below use indices 6 and 7,
			// matching their position after the six inputs.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, novotpMov, novoNNF, retTextoTb, idUsuario, idLojaMaster, ret, retid);
			ret = ((string)(result.GetParameterValue(6)));
			retid = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Three inputs, so ret is read from index 3 and retid from index 4, with the return status
		/// returned as in the other int wrappers.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovAtualizarProdutos")]
		public int sp_evMovAtualizarProdutos([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, idUsuario, idLojaMaster, ret, retid);
			ret = ((string)(result.GetParameterValue(3)));
			retid = ((System.Nullable<System.Guid>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Void like the NFe wrappers, so only ret and retId report the outcome. xmlVale goes out
		/// as Xml, and ret is NVarChar(255), sizing the output smaller than most wrappers here.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovDadosInserirTroca")]
		public void sp_evMovDadosInserirTroca([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement xmlVale, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idSessao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(255)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			// Four inputs precede the outputs, so ret is at index 4 and retId at index 5.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), xmlVale, idSessao, idUsuario, idLojaMaster, ret, retId);
			ret = ((string)(result.GetParameterValue(4)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(5)));
		}
		
		/// <summary>
		/// Takes two Guid inputs, idFatura and then idMov, before the user and store ids. ret is
		/// therefore at 4 and retid at 5.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovFatPrePago")]
		public int sp_evMovFatPrePago([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idFatura, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idFatura, idMov, idUsuario, idLojaMaster, ret, retid);
			ret = ((string)(result.GetParameterValue(4)));
			retid = ((System.Nullable<System.Guid>)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Takes no pure inputs. Both parameters are ref, so the values the caller passes in ret
		/// and retid are exactly what the procedure receives. retid is an int? here rather than a
		/// Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovFaturaPagSync")]
		public int sp_evMovFaturaPagSync([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retid)
		{
			// With only two parameters, ret sits at index 0 and retid at index 1.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), ret, retid);
			ret = ((string)(result.GetParameterValue(0)));
			// The cast is to int? because this procedure's id output is an integer, not a
			// uniqueidentifier.
			retid = ((System.Nullable<int>)(result.GetParameterValue(1)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// indAcao leads as a Char(1) input, followed by idMov, the new tpMov and nNF values, and
		/// the user and store ids. That puts ret at 6 and retId at 7.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovFaturas")]
		public int sp_evMovFaturas([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> novoTpMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> novoNNF, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idMov, novoTpMov, novoNNF, idUsuario, idLojaMaster, ret, retId);
			ret = ((string)(result.GetParameterValue(6)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(7)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Four inputs — indAcao, idFatura, idUsuario, idLojaMaster — so the outputs are read from
		/// indices 4 and 5.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovFaturaTroco")]
		public int sp_evMovFaturaTroco([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idFatura, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idFatura, idUsuario, idLojaMaster, ret, retId);
			ret = ((string)(result.GetParameterValue(4)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(5)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// infCpl is sent as NVarChar(4000), the same width as the ret output. Five inputs place
		/// ret at 5 and retid at 6.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovInfCpl")]
		public int sp_evMovInfCpl([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] string infCpl, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retid)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idMov, infCpl, idUsuario, idLojaMaster, ret, retid);
			ret = ((string)(result.GetParameterValue(5)));
			retid = ((System.Nullable<System.Guid>)(result.GetParameterValue(6)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// The widest wrapper: twenty-two inputs followed by three ref outputs. Decimal types set
		/// precision and scale per field: vUnCom is Decimal(21,10), qCom Decimal(16,4), and the
		/// value and percentage fields Decimal(15,2). retXml comes back as an XElement alongside
		/// ret and retId.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovProd")]
		public int sp_evMovProd([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Char(1)")] System.Nullable<char> indAcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idProd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idOperador, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idVendedor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idTabPreco, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idProduto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(60)")] string cProd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(120)")] string xProd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(21,10)")] System.Nullable<decimal> vUnCom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(16,4)")] System.Nullable<decimal> qCom, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(15,2)")] System.Nullable<decimal> vProd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(15,2)")] System.Nullable<decimal> vDesc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(15,2)")] System.Nullable<decimal> vOutro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(15,2)")] System.Nullable<decimal> pDesc, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Decimal(15,2)")] System.Nullable<decimal> pOutro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idProdPai, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpProduto, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> indFin, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(2000)")] string infAdProd, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] ref System.Xml.Linq.XElement retXml, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			// All twenty-five arguments travel as object in declared order. A value placed in the
			// wrong slot still compiles and binds to the wrong procedure parameter, so keep this
			// list in step with the signature.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), indAcao, idProd, idMov, idOperador, idVendedor, idTabPreco, idProduto, cProd, xProd, vUnCom, qCom, vProd, vDesc, vOutro, pDesc, pOutro, idProdPai, tpProduto, indFin, infAdProd, idUsuario, idLojaMaster, retXml, ret, retId);
			// indAcao at 0 through idLojaMaster at 21 means retXml is at 22, ret at 23 and retId
			// at 24.
			retXml = ((System.Xml.Linq.XElement)(result.GetParameterValue(22)));
			ret = ((string)(result.GetParameterValue(23)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(24)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// xmlNFe is sent as Xml. retId is an int? output here, not a Guid, so its read below casts
		/// to Nullable&lt;int&gt;.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovProdImpNFe")]
		public int sp_evMovProdImpNFe([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement xmlNFe, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), xmlNFe, idUsuario, idLojaMaster, ret, retId);
			ret = ((string)(result.GetParameterValue(3)));
			// Three inputs precede the outputs: ret comes from index 3 and retId from index 4.
			retId = ((System.Nullable<int>)(result.GetParameterValue(4)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// No idLojaMaster is passed, so with only two inputs ret is read from index 2 and retId
		/// from index 3.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovProdPromocoes")]
		public int sp_evMovProdPromocoes([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idMov, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId)
		{
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idMov, idUsuario, ret, retId);
			ret = ((string)(result.GetParameterValue(2)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(3)));
			return ((int)(result.ReturnValue));
		}
		
		/// <summary>
		/// Returns rows rather than a status: ReturnValue is an ISingleResult of
		/// sp_evMovProdSubItensResult for the caller to enumerate. The three ref outputs follow the
		/// single xml input, in the order ret, retId, retXml. That puts retXml last, unlike
		/// sp_evMovProd, where it comes first among the outputs.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovProdSubItens")]
		public ISingleResult<sp_evMovProdSubItensResult> sp_evMovProdSubItens([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] System.Xml.Linq.XElement xml, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] ref System.Nullable<System.Guid> retId, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Xml")] ref System.Xml.Linq.XElement retXml)
		{
			// Four arguments map to indices 0 through 3. The reads below take ret from 1, retId
			// from 2 and retXml from 3.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), xml, ret, retId, retXml);
			ret = ((string)(result.GetParameterValue(1)));
			retId = ((System.Nullable<System.Guid>)(result.GetParameterValue(2)));
			retXml = ((System.Xml.Linq.XElement)(result.GetParameterValue(3)));
			// A LINQ to SQL ISingleResult can be enumerated only once. Callers needing the rows
			// again should copy them, for example with ToList.
			return ((ISingleResult<sp_evMovProdSubItensResult>)(result.ReturnValue));
		}

		/// <summary>
		/// Three of its string inputs are NVarChar(MAX), so their length is not bounded by the
		/// parameter type. retid is an int? output, not a Guid.
		/// </summary>
		[global::System.Data.Linq.Mapping.FunctionAttribute(Name="dbo.sp_evMovRecepcaoCorrecao")]
		public int sp_evMovRecepcaoCorrecao([global::System.Data.Linq.Mapping.ParameterAttribute(DbType="UniqueIdentifier")] System.Nullable<System.Guid> idRecepcao, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> codErro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> tpLancamento, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> passaValorErro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string valorErro, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string indErroXml, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(MAX)")] string valor, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idUsuario, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] System.Nullable<int> idLojaMaster, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="NVarChar(4000)")] ref string ret, [global::System.Data.Linq.Mapping.ParameterAttribute(DbType="Int")] ref System.Nullable<int> retid)
		{
			// Nine inputs come first, from idRecepcao at 0 to idLojaMaster at 8.
			IExecuteResult result = this.ExecuteMethodCall(this, ((MethodInfo)(MethodInfo.GetCurrentMethod())), idRecepcao, codErro, tpLancamento, passaValorErro, valorErro, indErroXml, valor, idUsuario, idLojaMaster, ret, retid);
			ret = ((string)(result.GetParameterValue(9)));
			// ret is at index 9, and retid at index 10 is cast to Nullable<int> to match its Int
			// DbType.
			retid = ((System.Nullable<int>)(result.GetParameterValue(10)));
			return ((int)(result.ReturnValue));
		}
	}
	
	public partial class sp_evMovProdSubItensResult
	{
	}
}
#pragma warning restore 1591
