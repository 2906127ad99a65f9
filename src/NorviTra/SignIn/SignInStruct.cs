using System.Drawing;

namespace NorviTra.SignIn
{
    /// <summary>
    /// These statics are shared by every sign-in call. appKey and appId are overwritten by each
    /// Signin and AutoSignin call.
    /// </summary>
    public class SignInStruct
    {
        /// <summary>
        /// 应用管理key
        /// </summary>
        public static string appKey = "";
        /// <summary>
        /// 应用管理ID
        /// </summary>
        public static string appId = "";
        /// <summary>
        /// 账户(修改打印资料成功)
        /// </summary>
        public static string accountNumber = "";
        /// <summary>
        /// 字体背景色
        /// </summary>
        public static System.Drawing.Color BackgroundColor = System.Drawing.Color.FromArgb(253, 104, 38);
        /// <summary>
        /// 登录
        /// </summary>
        public struct SignIn
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 应用Id(此项必须)
            /// </summary>
            public string appId;
            /// <summary>
            /// 密码(此项必须)
            /// </summary>
            public string password;
            /// <summary>
            /// 手机号码(此项必须)
            /// </summary>
            public string phone;
            /// <summary>
            /// 账户类型
            /// </summary>
            public string accountType;
        }
        /// <summary>
        /// 邮箱登陆
        /// </summary>
        public struct SignInEmail
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// 应用Id(此项必须)
            /// </summary>
            public string appId;
            /// <summary>
            /// 邮件地址必传
            /// </summary>
            public string email;
            /// <summary>
            /// 密码(此项必须)
            /// </summary>
            public string password;
            /// <summary>
            /// 手机号码(此项必须)
            /// </summary>
            public string phone;
            /// <summary>
            /// 账户类型 1代表邮箱
            /// </summary>
            public string accountType;
        }
        /// <summary>
        /// 验证码
        /// </summary>
        public struct VerificationCode
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 应用Id(此项必须)
            /// </summary>
            public string appId;
            /// <summary>
            /// 手机号码(此项必须)
            /// </summary>
            public string phone;
            /// <summary>
            /// 验证码类型(0:注册验证码 1:忘记密码验证码 2:账户绑定邮箱)(默认0)
            /// </summary>
            public string smsType;
        }
        /// <summary>
        /// 行业
        /// </summary>
        public struct GetIndustry
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 应用Id(此项必须)
            /// </summary>
            public string appId;
            /// <summary>
            /// 应用管理key
            /// </summary>
            public string appKey{ get { return SignInStruct.appKey; } }
        }
        /// <summary>
        /// 省份
        /// </summary>
        public struct GetRegion
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 应用Id
            /// </summary>
            public string appId;
            /// <summary>
            /// 父ID
            /// </summary>
            public string parent_id;
        }
        /// <summary>
        /// 客户信息
        /// </summary>
        public struct GetUserInfo
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 用户Id
            /// </summary>
            public string userId;
            /// <summary>
            /// 应用Id
            /// </summary>
            public string appId;
        }
        /// <summary>
        /// 游客登录
        /// </summary>
        public struct VisitorLogin
        {
            /// <summary>
            /// 签名(不准确,参数传"")
            /// </summary>
            public string signature;
            /// <summary>
            /// 时间戳(必须)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// (必须)
            /// </summary>
            public string fun;
            /// <summary>
            /// 请求格式(必须)
            /// </summary>
            public string requestType;
            /// <summary>
            /// 应用Id
            /// </summary>
            public string appId;
            /// <summary>
            /// 1-999999
            /// </summary>
            public string tourist_num;
        }
        /// <summary>
        /// 注册
        /// </summary>
        public struct Register
        {
            /// <summary>
            /// 签名
            /// </summary>
            public string signature;
            /// <summary>
            /// 系统当前时间戳(form-data传时间戳要带后三位000否则验证失败)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求类型(默认doUserAdd)
            /// </summary>
            public string fun;
            /// <summary>
            /// 请求格式(json(返回json数据)，xml(返回xml数据)，必填)
            /// </summary>
            public string requestType;
            /// <summary>
            /// 应用Id(必传)
            /// </summary>
            public string appId;
            /// <summary>
            /// 昵称
            /// </summary>
            public string userName;
            /// <summary>
            /// 密码
            /// </summary>
            public string password;
            /// <summary>
            /// 手机号码
            /// </summary>
            public string phone;
            /// <summary>
            /// 用户类型(toB=>1,toC=>2)
            /// </summary>
            public int userType;
            /// <summary>
            /// 地址
            /// </summary>
            public string address;
            /// <summary>
            /// 邮箱
            /// </summary>
            public string email;
            /// <summary>
            /// 第三方登录类型（wx,qq,wb）
            /// </summary>
            public string thirdType;
            /// <summary>
            /// 验证码
            /// </summary>
            public string code;
            /// <summary>
            /// IP地址
            /// </summary>
            public string ip;
            /// <summary>
            /// 账户类型(手机号 = 0;邮箱 = 1;微信 = 2;QQ = 3;微博 = 4)
            /// </summary>
            public int accountType;
            /// <summary>
            /// 头像地址
            /// </summary>
            public string head_pic;
            /// <summary>
            /// 省份
            /// </summary>
            public string province;
            /// <summary>
            /// 市区
            /// </summary>
            public string city;
            /// <summary>
            /// 行业
            /// </summary>
            public string trade;
            /// <summary>
            /// 自定义行业
            /// </summary>
            public string customTrade;
            /// <summary>
            /// 注册来源(apk = 15;android = 11;ios = 12;mac = 13;windows = 14)
            /// </summary>
            public int source;
        }
        /// <summary>
        /// 邮箱验证
        /// </summary>
        public struct MailboxVerification
        {
            /// <summary>
            /// 签名
            /// </summary>
            public string signature;
            /// <summary>
            /// 系统当前时间戳(form-data传时间戳要带后三位000否则验证失败)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求类型
            /// </summary>
            public string fun;
            /// <summary>
            /// 请求格式(json(返回json数据)，xml(返回xml数据)，必填)
            /// </summary>
            public string requestType;
            /// <summary>
            /// 应用Id
            /// </summary>
            public string appId;
            /// <summary>
            /// 邮箱地址，多个以逗号(,)拼接
            /// </summary>
            public string email;
            /// <summary>
            /// 邮件类型(0：邮箱验证邮件，1：重置密码邮件)
            /// </summary>
            public int event_;
        }
        /// <summary>
        /// 重置密码
        /// </summary>
        public struct ResetPassword
        {
            /// <summary>
            /// 签名
            /// </summary>
            public string signature;
            /// <summary>
            /// 系统当前时间戳(form-data传时间戳要带后三位000否则验证失败)
            /// </summary>
            public string timestamp;
            /// <summary>
            /// 请求类型(resetPassword)
            /// </summary>
            public string fun;
            /// <summary>
            /// 请求格式(必传)
            /// </summary>
            public string requestType;
            /// <summary>
            /// 应用Id(必传)
            /// </summary>
            public string appId;
            /// <summary>
            /// 新密码
            /// </summary>
            public string newPwd;
            /// <summary>
            /// 用户手机号-必传
            /// </summary>
            public string phone;
            /// <summary>
            /// 邮箱
            /// </summary>
            public string email;
            /// <summary>
            /// 账户类别
            /// </summary>
            public string accountType;
            /// <summary>
            /// 验证码-必传
            /// </summary>
            public string code;
        }
    }
}
