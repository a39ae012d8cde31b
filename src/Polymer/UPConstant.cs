/*
 * Holds a privacy-status enum and integer SDK zone codes: foreign, China, or detect automatically.
 */
namespace Polymer {
	public class UPConstant {
		public enum UPAccessPrivacyInfoStatusEnum {
			/// <summary>
			/// The later members take the values 1, 2 and 3 implicitly.
			/// </summary>
			UPAccessPrivacyInfoStatusUnkown = 0,  /* 对于隐私政策未评论        */
			UPAccessPrivacyInfoStatusAccepted,	 /* 用户已经同意方隐私政策    */
			UPAccessPrivacyInfoStatusDefined,	 /* 用户自定义了是否允许SDK获取信息 */
			UPAccessPrivacyInfoStatusFailed	 /* 获取失败                  */
		};

		public const int SDKZONE_FOREIGN = 0;	/* 海外 */
		public const int SDKZONE_CHINA	 = 1;		/* 中国 */
		public const int SDKZONE_AUTO	 = 2;		/* 自动识别 */
	}
}
