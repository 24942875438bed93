/*
 * Defines plain data classes made only of auto-properties: a key/value pair whose text form is its
 * key, a coupon record, and records for request parameters, configuration values and sku images.
 * No class validates or converts anything, and nearly every field is a string, so prices, counts
 * and times stay as text and must be parsed by whoever reads them.
 */
using System;

namespace cysafen.lib
{
    class Listitem
    {
        public string Key
        {
            get;
            set;
        }

        public string Value
        {
            get;
            set;
        }

        /// <summary>
        /// Stores both arguments as given, with no null or empty checks.
        /// </summary>
        public Listitem(string key, string value)
        {
            this.Key = key;
            this.Value = value;
        }

        /// <summary>
        /// Returns only Key, so anything that shows the item through ToString displays the key and
        /// never Value; a null key gives null.
        /// </summary>
        public override string ToString()
        {
            return Key;
        }
    }

    /// <summary>
    /// 喷券实体类
    /// </summary>
    class Boom
    {
        public string title { get; set; }  //优惠卷名字
        public string quan_back { get; set; }   // 优惠卷对应插件佣金
        public string quan_link { get; set; }   // 优惠卷链接

        public string sellerid { get; set; }   //唯一标识
        public string activityid { get; set; }  //唯一标识
        public string goods_link { get; set; }  // 宝贝链接
        public string goods_iid { get; set; }   //商品id
        public string iid { get; set; }   //唯一标识
        public string goods_des { get; set; }   // 宝贝属性描述   和 名称 可以一样
        public string quan_price { get; set; }
        public string quan_surplus { get; set; }   // 剩余多少
        public string quan_count { get; set; }   // 一共多少
        public string quan_man { get; set; }   // 满多少
        public string quan_limit { get; set; }   // 直减多少
        public string quan_start { get; set; }   // 开始时间
        public string quan_end { get; set; }   // 过期时间
        /// <summary>
        /// The only non-string field in Boom; it stays false until set.
        /// </summary>
        public Boolean status { get; set; }   // 是不是过期
        public string commission_type { get; set; }
        public string commission { get; set; }
    }

    /// <summary>
    /// 京东服务端返回自定义参数实体类
    /// </summary>
    class Jd
    {
        public string unionId { get; set; }
        public string time { get; set; }
        public string pageIndex { get; set; }
        public string pageSize { get; set; }
    }

    /// <summary>
    /// 京东配置文件实体类
    /// </summary>
    class JdConfig
    {
        public string jd_unionid { get; set; }
        public string jd_app_key { get; set; }
        public string jd_app_secret { get; set; }
        public string jd_access_token { get; set; }
    }

    /// <summary>
    /// 京东优惠卷图片实体类
    /// </summary>
    class JdImg
    {
        /// <summary>
        /// Holds the ids as one string rather than a collection.
        /// </summary>
        public string skuIds { get; set; }
    }

    class JdPostImg
    {
        public string skuId { get; set; }
        public string imgUrl { get; set; }
    }

}
