/*
 * Base for shop models, each filling in its identity in Init.
 */
using System;

[Serializable]
public abstract class TemplateModel : IdentifierClass
{
    public abstract void Init();
}
