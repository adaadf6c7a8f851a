/*
 * Describes one pending document together with its state and delivery options. The enums carry
 * Description attributes that supply display labels, and FormaEnvio is a bit-flag set.
 */
using System;
using System.ComponentModel;
using VELTADEX.UTL;

namespace VELTADEX.DTO {
    public class DocumentoPendenteView {
        public enum TipoPendente : int {
			[Description("Cobrança")]
            Cobranca
        };
        public enum EstadoPendente : int {
			/// <summary>
			/// Values follow declaration order from zero, so WaitOK is 0 and Cancelled is 4.
			/// </summary>
			[Description( "Espera OK" )]
            WaitOK,
			[Description("Espera registo")]
            WaitReg,
            [Description("Erro de envio")]
            Error,
            [Description("Enviado")]
            Sent,
            [Description("Cancelado")]
            Cancelled
        };

        ///32bit (4 byte)
		[Flags]
        public enum FormaEnvio: int {
            /// <summary>
            /// Each base value is a separate bit, so methods combine, e.g. Mail | CartaRegistada =
            /// 0x5; Nenhuma is zero and matches no bit test.
            /// </summary>
            Nenhuma = 0x000000,
            Mail = 0x000001,
            CartaSimples = 0x000002,
			CartaRegistada = 0x000004,
			CartaRegistadaAR = 0x000008,
			/// <summary>
			/// These aliases reuse existing values, so NaoDefinido equals Nenhuma and ToString may
			/// return either name for the same value.
			/// </summary>
			NaoDefinido = Nenhuma,
			Simples = CartaSimples,
			Registada = CartaRegistada,
			ComAvisoRecepcao = CartaRegistadaAR
		}

        public int PendenteID { get; set; }
        public CondominioKey Condominio { get; set; }
        public PagadorView Pagador { get; set; }
        public string Registo { get; set; }
        public DateTime DataEntrada { get; set; }
        public FormaEnvio Envio { get; set; }
        public decimal Divida { get; set; }
        public TextoPredefinidoKey Modelo { get; set; }
	}
}
