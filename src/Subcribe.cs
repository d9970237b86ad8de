namespace Mitenex.Business.Server
{
    using System;
    
    public class Subcribe
    {

    }

}
